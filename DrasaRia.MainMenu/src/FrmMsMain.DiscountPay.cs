/*
 * Covers several parts of the main sales form's workflow: a repeated order-alert sound over MCI,
 * re-editing one sales line through a detail dialog, saving a table's state after checkout into
 * the local table store, and the whole-bill discount payment flow. It also opens the
 * order-management and sold-out screens, the meal-call window, coupon redemption, reprinting, the
 * cash drawer and Alipay item submission. Most handlers share UcMsSalesRowList.SalesItemList as
 * the current bill and return focus to txtKeyWord when they finish. PayIsBegin blocks a second
 * discount payment while one is open. Embedded screens replace each other inside palShowFrm, and
 * the meal-call window is cached in childForms so it can be shown again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.MainMenu.CommonFile;
using Newtonsoft.Json;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu.MoreForm;
using Aliyun.OSS;
using DrasaRia.API;
using DrasaRia.TLog;
using TextBoxWatermark;
using System.Web;
namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// Plays the order alert sound, using the configured wmVopath or the bundled audio file
        /// when that path is empty. PlayNum is the configured count plus one. For example, a
        /// WMVoicePlayNum of "2" gives 3 plays, 4 seconds apart, and blocks the calling thread for
        /// about 12 seconds. A PlayNum of zero or less plays once without waiting. Any exception is
        /// only logged.
        /// </summary>
        public void MsVoice()
        {
            try
            {
                String phoneFileName = "";
                if (SysConfig.GetInstance().wmVopath == "") phoneFileName = Utils.GetFilePath("icon/Audio/apple.mp3");
                else phoneFileName = SysConfig.GetInstance().wmVopath;
                int PlayNum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMVoicePlayNum) + 1;
                if (PlayNum <= 0)
                {
                    if (phoneFileName != null && !string.IsNullOrEmpty(phoneFileName.ToString()))
                    {
                        // Closing every MCI device this process has open releases the previous
                        // "song" alias, so the open on the next line can reuse that alias.
                        mciSendString("close all", null, 0, 0);
                        mciSendString("open \"" + phoneFileName + "\" alias song", null, 0, 0);
                        mciSendString("play song", null, 0, 0);
                    }

                }
                else
                {
                    for (int i = 0; i < PlayNum; i++)
                    {
                        // A play round runs only while voiceStatus is false; a round that finds it
                        // true is skipped without sleeping.
                        if (voiceStatus == false)
                        {
                            if (phoneFileName != null && !string.IsNullOrEmpty(phoneFileName.ToString()))
                            {
                                mciSendString("close all", null, 0, 0);
                                mciSendString("open \"" + phoneFileName + "\" alias song", null, 0, 0);
                                mciSendString("play song", null, 0, 0);
                                voiceStatus = false;
                                // The pause gives each play time to sound before the next round's
                                // "close all" cuts it off.
                                System.Threading.Thread.Sleep(4000);
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("Voice()-" + e.Message);
            }
        }
        #region 商品菜单
        /// <summary>
        /// Edits one sales line through FrmDiscountDetailMore, but only for a staff member with
        /// "Qty" authority; without it the line comes back unchanged. Cancelling the dialog returns
        /// null, so callers must tell a null (cancelled) apart from a returned line. Choosing a
        /// different item rebuilds the line through AgainCalcSales. Keeping the same item applies
        /// the new price and quantity to the existing line through ChangeCurrentSales.
        /// </summary>
        public SalesDetailMaster UpdateItemdynamicAttr(SalesDetailMaster obj)
        {
            List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(StaffCode, "Qty");
            if (dicAuthority == null || dicAuthority.Count <= 0)
            {
                return obj;
            }
            TransferParam ItemParam = CommonSales.GetItemParam(obj, null, null);
            ItemParam.UpdateType = true;
            ItemParam.DicAuthority = dicAuthority;
            ItemParam.Define3 = obj.Define3;
            ItemParam.SalespersonId = obj.SalespersonId;
            ItemParam.SalespersonCode = obj.SalespersonCode;
            ItemParam.SalespersonName = obj.SalespersonName;
            ItemParam.PriceIsZero = obj.PriceIsZero;
            // Price and quantity are captured before the dialog opens, so ChangeCurrentSales can
            // compare the edited values with the ones the line had before.
            decimal OldQty = obj.SalesQty;
            decimal OldPrice = obj.ShopSalesPrice;
            using (FrmDiscountDetailMore FrmDiscountDetailMore = new FrmDiscountDetailMore(ItemParam, false))
            {
                FrmDiscountDetailMore.SalesItem = obj;
                FrmDiscountDetailMore.StartPosition = FormStartPosition.CenterScreen;
                FrmDiscountDetailMore.ShowDialog();
                if (FrmDiscountDetailMore.DialogResult != DialogResult.OK)
                {
                    DisposeControl(FrmDiscountDetailMore);
                    return null;
                }
                obj.SpecialLimit = false;
                ItemMaster ReturnItem = FrmDiscountDetailMore.ReturnItemSelect;
                List<ItemAdditionMaster> LstAddition = FrmDiscountDetailMore.ReturnLstAddition;
                List<ItemAdditionGroupMaster> LstGroup = FrmDiscountDetailMore.ReturnLstAdditionGroup;
                // A different item id means the user swapped the product, so a whole new line is
                // calculated from the dialog's price, quantity and remark.
                if (ReturnItem.Id != obj.ItemId)
                {
                    TransferParam NewParam = new TransferParam()
                    {
                        SalesPrice = FrmDiscountDetailMore.ReturnPrice,
                        SalesQty = FrmDiscountDetailMore.ReturnQty,
                        SalespersonCode = ItemParam.SalespersonCode,
                        SalespersonName = ItemParam.SalespersonName,
                        SalespersonId = ItemParam.SalespersonId,
                        SalesDeductRate = ItemParam.SalesDeductRate,
                        Define3 = FrmDiscountDetailMore.ReturnReMark
                    };
                    SalesDetailMaster NewSales = CommonSales.AgainCalcSales(ReturnItem, NewParam, UcMsSalesRowList.SalesItemList);
                    // If the new line can't be calculated, the original line is returned
                    // untouched.
                    if (NewSales == null)
                    {
                        txtKeyWord.Focus();
                        DisposeControl(FrmDiscountDetailMore);
                        return obj;
                    }
                    // The replacement keeps the old line number so it takes the same row position.
                    NewSales.LineNo = obj.LineNo;
                    obj = NewSales;
                    obj.DynamicAttrList = ReturnItem.ReturnDynamicAttrList;
                    obj.Define5 = CommonSales.GetDynamicAttr(null, obj.DynamicAttrList);
                    obj.LstAdditionGroup = LstGroup;
                    obj.LstAddition = LstAddition;
                    // The add-on recalculation flag is set only when at least one add-on was
                    // chosen.
                    if (LstAddition != null && LstAddition.Count > 0)
                    {
                        obj.AginCalcAddition = true;
                    }
                }
                else
                {
                    obj.DynamicAttrList = ReturnItem.ReturnDynamicAttrList;
                    obj.Define5 = CommonSales.GetDynamicAttr(null, obj.DynamicAttrList);
                    obj.LstAdditionGroup = LstGroup;
                    obj.LstAddition = LstAddition;
                    if (LstAddition != null && LstAddition.Count > 0)
                    {
                        obj.AginCalcAddition = true;
                    }
                    decimal NewPrice = FrmDiscountDetailMore.ReturnPrice;
                    decimal NewQty = FrmDiscountDetailMore.ReturnQty;
                    bool UpdatePrice = FrmDiscountDetailMore.ReturnUpdatePrice;
                    // In return mode quantities are stored as negatives, so an entered quantity of
                    // 2 becomes -2 here.
                    if (SalesMode == false)
                    {
                        NewQty = -NewQty;
                    }
                    bool IsChanged = CommonSales.ChangeCurrentSales(obj, OldPrice, OldQty, NewPrice, NewQty, UpdatePrice);
                    // The remark and salesperson from the dialog are applied whether or not
                    // ChangeCurrentSales reports a change.
                    obj.Define3 = FrmDiscountDetailMore.ReturnReMark;
                    obj.SalespersonId = FrmDiscountDetailMore.Params.SalespersonId;
                    obj.SalespersonCode = FrmDiscountDetailMore.Params.SalespersonCode;
                    obj.SalespersonName = FrmDiscountDetailMore.Params.SalespersonName;
                    // Both paths return the same line; an unchanged line only adds a focus reset
                    // on the keyword box.
                    if (!IsChanged)
                    {
                        txtKeyWord.Focus();
                        DisposeControl(FrmDiscountDetailMore);
                        return obj;
                    }
                }
                DisposeControl(FrmDiscountDetailMore);
                return obj;
            }

        }
        /// <summary>
        /// Disposes the control and then runs two rounds of garbage collection and pending
        /// finalizers. Nulling the parameter clears only this local copy, not the caller's
        /// variable. When a caller is inside a using block, that block disposes the form again on
        /// exit, and Control.Dispose accepts repeated calls.
        /// </summary>
        private void DisposeControl(Control control)
        {
            if (control != null)
            {
                control.Dispose();
                control = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(1);
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        /// <summary>
        /// Shows the advance-order form maximized and modal.
        /// </summary>
        private void buttonExBtnClick(object sender, EventArgs e)
        {
            using (FrmAdVanceOrder frm = new FrmAdVanceOrder())
            {
                frm.WindowState = FormWindowState.Maximized;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                return;
            }
        }

        #region 保存桌位状态
        /// <summary>
        /// 结账清台的时候更改桌台的状态到待清桌
        /// </summary>
        private void SaveTableInfo(SalesCommonMaster objSalesCommon)
        {
            // The save goes through AddTableExt. The business log entry is written whatever
            // AddTableExt returns.
            JsonFile<SalesCommonMaster> JsonFileBLL = new JsonFile<SalesCommonMaster>();
            JsonFileBLL.fileName = Utils.GetSuspendFilePath();
            AddTableExt(objSalesCommon);
            Log.SaveLogByBusiness(string.Format("操作人员:{0},桌台状态更改为待清桌.", StaffCode));
        }

        #region 桌台功能扩展，将桌台扩张信息存到本地DB中
        /// <summary>
        /// Builds a TableExt record from the finished sale and upserts it by table id: it updates
        /// the record if the id already exists, otherwise it inserts one. Print count and print
        /// time are reset. Table and area fields are filled only when storeTable is present. The
        /// whole sale is stored as JSON in businessContent. Returns the store call's IsSuccess.
        /// </summary>
        private bool AddTableExt(SalesCommonMaster objSalesCommon)
        {
            TableExt objTable = new TableExt();
            objTable.id = objSalesCommon.tableId;
            objTable.storeId = StoreId;
            objTable.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            objTable.printNum = 0;
            objTable.printTime = "";
            if (objSalesCommon.storeTable != null)
            {
                objTable.tableName = objSalesCommon.storeTable.tableName;
                objTable.tableCode = objSalesCommon.storeTable.tableCode;
                objTable.areaId = objSalesCommon.storeTable.areaId;
                objTable.areaCode = objSalesCommon.storeTable.areaCode;
                objTable.areaName = objSalesCommon.storeTable.areaName;
            }
            objTable.personNum = objSalesCommon.EatNumber;
            objTable.teaAmt = 0;
            objTable.isUpload = 0;
            string strBusinessContent = JsonConvert.SerializeObject(objSalesCommon);
            objTable.businessContent = strBusinessContent;
            objTable.tableStatus = objSalesCommon.tableStatus;
            objTable.isDelete = 0;
            objTable.createdBy = StaffId;
            objTable.createdTime = SysConfig.CurrentDateTimeString;
            objTable.lastUpdateBy = StaffId;
            objTable.lastUpdateTime = SysConfig.CurrentDateTimeString;
            objTable.sysUpdateTime = SysConfig.CurrentDateTime;

            ResultModel<string> resultModel = null;
            if (TableExtBLL.GetInstance().IsTableExist(objTable.id))
            {
                resultModel = TableExtBLL.GetInstance().UpdateTableExt(objTable);
            }
            else
            {
                resultModel = TableExtBLL.GetInstance().AddTable(objTable);
            }


            if (resultModel.IsSuccess == true) return true;
            return false;
        }
        #endregion
        #endregion
        #region 折实付
        /// <summary>
        /// Runs the whole-bill discount payment. It only works in sales mode and only when no
        /// payment is already open. It then checks, in order: head store, cashier permission, an
        /// empty bill, the linkage discount lock and "TotalDiscount" authority. After that it
        /// reapplies special promotions, checks amount limits, and computes the totals and floor
        /// handed to FrmFullDiscount. An OK from the dialog completes and clears the sale; any
        /// other result resets the promotion state.
        /// </summary>
        private void DisCountPay()
        {
            if ((SalesMode) == false) return;
            // Re-entry guard: a second trigger while the dialog is already open only refocuses the
            // keyword box.
            if (PayIsBegin)
            {
                txtKeyWord.Focus();
                return;
            }
            HiddenFrmKeyword();

            #region
            if (SysConfig.GetInstance().G_StoreInfo.StoreType == "2")
            {
                txtKeyWord.Focus();
                DrasaRiaMessageBox.ShowMsg("总店不允许开单.");
                return;
            }

            if (SysConfig.GetInstance().G_LoginStaff.CreateSales == false)
            {
                txtKeyWord.Focus();

                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");

                return;
            }

            if (UcMsSalesRowList.SalesItemList == null || UcMsSalesRowList.SalesItemList.Count <= 0)
            {
                txtKeyWord.Focus();
                txtKeyWord.SelectAll();
                return;
            }
            #endregion

            // This constructor yields zero with two decimal places, i.e. 0.00.
            decimal NoDiscountValue = new decimal(0, 0, 0, false, 2);
            decimal lastValue = new decimal(0, 0, 0, false, 2);
            #region 联盟店支付单据时禁止对商品折扣
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc == true)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行优惠！", "总店控制");
                return;
            }
            #endregion

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                Voice.UpPriceVoice();

            // The payment power passed to the dialog is always 1 here.
            int PayPower = 1;
            #region 权限判定
            List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(StaffCode, "TotalDiscount");
            if (dicAuthority == null || dicAuthority.Count <= 0)
            {
                // A missing "TotalDiscount" authority ends the flow silently, with no message.
                return;
            }
            #endregion
            #region 计算行折扣 计算折扣合计金额
            List<PromHMaster> lstPromHMaster = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.NormalProm);
            // Special-promotion checking happens only on the cloud version and when normal
            // promotions apply to the selected customer.
            if (BaseForm.IsCloudVer(false) && lstPromHMaster != null && lstPromHMaster.Count > 0)
            {
                List<ItemManage.BLL.CheckPromInfo> lstCheckPromInfo = new List<ItemManage.BLL.CheckPromInfo>();
                string errmsg = CommonSales.CheckSalesBySpecialProm(UcMsSalesRowList.SalesItemList, SelectedCustomer, ref lstCheckPromInfo);
                // A non-empty error message together with check results means some lines broke
                // special-promotion rules. The corrected special lines are appended and all
                // promotions are recalculated before the totals are read.
                if (!string.IsNullOrEmpty(errmsg) && lstCheckPromInfo != null && lstCheckPromInfo.Count > 0)
                {
                    List<SalesDetailMaster> SpecialSalesDetailMaster = CommonSales.RefreshSpecialSales(UcMsSalesRowList.SalesItemList, lstCheckPromInfo, SelectedCustomer);
                    if (SpecialSalesDetailMaster != null && SpecialSalesDetailMaster.Count > 0)
                    {
                        SpecialSalesDetailMaster.ForEach(p =>
                        {
                            // Each appended line is numbered from the list's count at the time it
                            // is added.
                            p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true, true);
                        });
                    }
                    CommonSales.RefreshAllSalesByProm(SelectedCustomer, false, BtnOperateType.BingCustomer, true);

                }
            }
            #endregion
            #region 权限判定
            // The absolute value means large negative totals are rejected too; the limit is
            // 99,999,999 unless OpenSalesAmtNoCeiling is "1".
            if (Math.Abs(UcMsSalesRowList.ShopTTLSalesAmt) >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
            {
                DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                return;
            }

            // The first line that fails VerifyAmt stops the payment.
            foreach (SalesDetailMaster objSales in UcMsSalesRowList.SalesItemList)
            {
                if (!CommonSales.VerifyAmt(false, null, objSales))
                {

                    return;
                }
            }
            #endregion

            #region 处理不能参加满减的商品
            decimal lastAmt = UcMsSalesRowList.ShopTTLSalesAmt;
            decimal LastFullMarkdown = UcMsSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);
            // Lines whose IsEnjoyVIPPrice is "0" (compared case-insensitively) are summed at shop
            // price times quantity. That sum goes to the dialog as the amount that gets no
            // discount.
            List<SalesDetailMaster> sameList = UcMsSalesRowList.SalesItemList.FindAll(p => string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0);
            List<SalesDetailMaster> allList = UcMsSalesRowList.SalesItemList;
            if (sameList != null && sameList.Count > 0)
            {
                NoDiscountValue = sameList.Sum(p => p.ShopSalesPrice * p.SalesQty);
            }
            // The full-reduction markdown on fixed-original-price lines is subtracted from the
            // bill total. Example: a total of 100 with 10 of such markdown gives 90 as the amount
            // offered for discount.
            lastValue = lastAmt - LastFullMarkdown;
            #endregion
            decimal LowestPriceAmt = new decimal(0, 0, 0, false, 2);
            if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice == true)
            {
                // When the lowest-price rule is on, the floor is the sum of lowest price times
                // quantity, rounded to 2 decimals and clamped at 0 so return lines can't push it
                // negative.
                LowestPriceAmt = decimal.Round(allList.Sum(p => p.lowestPrice * p.SalesQty), 2);
                if (LowestPriceAmt < 0)
                {
                    LowestPriceAmt = 0;
                }
            }
            ///结账
            try
            {
                // The flag is set inside the try, so the finally block clears it even when an
                // exception is swallowed by the catch.
                PayIsBegin = true;
                using (FrmFullDiscount FrmFullDiscount = new FrmFullDiscount(lastValue, true, PayPower, UcMsSalesRowList.SalesItemList, SelectedCustomer))
                {
                    FrmFullDiscount.StartPosition = FormStartPosition.CenterParent;
                    FrmFullDiscount.TTLNoDiscountValue = NoDiscountValue;
                    FrmFullDiscount.DicAuthority = dicAuthority;
                    FrmFullDiscount.LowestAmt = LowestPriceAmt;
                    FrmFullDiscount.ShowDialog();
                    if (FrmFullDiscount.DialogResult == DialogResult.OK)SalesCompleteByClear(true);
                    else
                    {
                        // On cancel, the points-offset switch and the special-limit marks are
                        // cleared and promotions recalculated, so the bill is back in a state
                        // ready for another attempt.
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        UcMsSalesRowList.SalesItemList.ForEach(p => { p.SpecialLimit = false; });
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.BingCustomer, true);
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                PayIsBegin = false;
                txtKeyWord.Focus();
                // Moves the caret to the end of the keyword text instead of leaving it selected.
                txtKeyWord.Select(txtKeyWord.Text.Length, 0);
            }

        }


        #endregion



        /// <summary>
        /// When the staff AllOrders flag is set, UcPosMsApplySales authorization must pass before
        /// the order screen opens.
        /// </summary>
        private void BtnAllBillsManage_BtnClick(object sender, EventArgs e)
        {
            #region
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders == true)
            {
                if (GetStaffRule(Authorize.UcPosMsApplySales, StaffCode) == false)
                    return;
            }
            #endregion

            CommonFormSet.OtherFunBySet(Authorize.UcPosMsOrderMgt);
            ShowOrder();

        }

        /// <summary>
        /// Opens the order screen modally at the primary screen's full size, then refreshes the
        /// front screen once it closes.
        /// </summary>
        private void ShowOrder()
        {
            using (FrmOrder iframe = new FrmOrder(frmMain))
            {
                iframe.StartPosition = FormStartPosition.Manual;
                iframe.ShowInTaskbar = false;
                iframe.WindowState = FormWindowState.Maximized;
                iframe.Location = new Point(0, 0);
                iframe.StartPosition = FormStartPosition.Manual;
                int fmWidth = Screen.PrimaryScreen.Bounds.Width;
                int fmHeight = Screen.PrimaryScreen.Bounds.Height;
                iframe.Size = new Size(fmWidth, fmHeight);
                iframe.Activate();
                iframe.ShowDialog();
                CommonSales.RefreshFrontBySet(this, null);
            }
        }
        /// <summary>
        /// Any existing sold-out screen is disposed first, so both branches below end up creating a
        /// new instance on every click. It is then hosted inside palShowFrm in place of the
        /// right-hand table.
        /// </summary>
        private void btnAssessOutStock_Click(object sender, EventArgs e)
        {
            CommonSales.SetMsBtnStyle(tableLeft, btnAssessOutStock);

            SetPanelBeginToEnd(false, true);
            CurrentControl = btnAssessOutStock;
            if (frmAssessOutofStock != null)
            {
                frmAssessOutofStock.Dispose();
                frmAssessOutofStock = null;
            }
            if (SysConfig.GetInstance().IsSalesGuQing)
            {
                frmAssessOutofStock = new FrmAssessOutofStock();
            }
            else if (frmAssessOutofStock == null)
            {
                frmAssessOutofStock = new FrmAssessOutofStock();
            }
            frmAssessOutofStock.Dock = DockStyle.Fill;
            palShowFrm.Controls.Clear();
            frmAssessOutofStock.ShowInTaskbar = false;
            // A form must stop being top-level before it is given a control parent; WinForms
            // rejects adding a top-level form to a control.
            frmAssessOutofStock.TopLevel = false;
            frmAssessOutofStock.Parent = palShowFrm;
            frmAssessOutofStock.Show();
            palShowFrm.BringToFront();
            palShowFrm.Visible = true;
            tableRight.Visible = false;
        }


        /// <summary>
        /// Same authorization check as the button handler above. It then replaces any hosted order
        /// screen with a fresh FrmOrder embedded in palShowFrm.
        /// </summary>
        private void BtnAllBillsManage_Click(object sender, EventArgs e)
        {
            #region
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders == true)
            {
                if (GetStaffRule(Authorize.UcPosMsApplySales, StaffCode) == false)
                    return;
            }
            #endregion
            CommonSales.SetMsBtnStyle(tableLeft, BtnAllBillsManage);

            SetPanelBeginToEnd(false, true);
            CurrentControl = BtnAllBillsManage;
            if (frmOrder != null)
            {
                frmOrder.Dispose();
                frmOrder = null;
            }
            frmOrder = new FrmOrder(frmMain);
            frmOrder.Dock = DockStyle.Fill;
            palShowFrm.Controls.Clear();
            frmOrder.ShowInTaskbar = false;
            frmOrder.TopLevel = false;
            frmOrder.Parent = palShowFrm;
            frmOrder.Show();
            palShowFrm.BringToFront();
            palShowFrm.Visible = true;
            tableRight.Visible = false;
        }

        /// <summary>
        /// Same permission check and modal order screen as BtnAllBillsManage_BtnClick.
        /// </summary>
        private void BtnAllBillsManage1_BtnClick(object sender, EventArgs e)
        {
            #region
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders == true)
            {
                if (GetStaffRule(Authorize.UcPosMsApplySales, StaffCode) == false)
                    return;
            }
            #endregion
            CommonFormSet.OtherFunBySet(Authorize.UcPosMsOrderMgt);
            ShowOrder();
        }

        private void BtnCall_Click(object sender, EventArgs e)
        {
            OpenChildForm("FrmMealCall");
            txtKeyWord.Focus();
        }
        /// <summary>
        /// The cache key is the passed name, but the instance created is always FrmMealCall. The
        /// first call creates and shows it non-modally, maximized and topmost. Later calls re-show
        /// the cached window and raise the meal refresh event. Exceptions are swallowed.
        /// </summary>
        public void OpenChildForm(string formName)
        {
            try
            {
                if (!childForms.ContainsKey(formName))
                {
                    FrmMealCall Call = new FrmMealCall(this);
                    childForms.Add(formName, Call);
                    Call.StartPosition = FormStartPosition.CenterScreen;
                    Call.WindowState = FormWindowState.Maximized;
                    Call.TopMost = true;
                    Call.Show();
                }
                else
                {
                    childForms[formName].Show();
                    MealRefreshByProm();
                }

            }
            catch { }
        }
        /// <summary>
        /// Hides rather than disposes, so OpenChildForm can show the same instance again.
        /// </summary>
        public void CloseChildForm(string formName)
        {
            try
            {
                if (childForms.ContainsKey(formName))
                {
                    childForms[formName].Hide();
                }
            }
            catch { }
        }
        public void MealRefreshByProm()
        {
            // With no subscribers the event is null and nothing happens.
            MealefreshByPromEvent?.Invoke();
        }

        #region 扩展核销
        /// <summary>
        /// Shows the coupon redemption dialog modally, then refocuses the keyword box.
        /// </summary>
        private void btnCoupon_BtnClick(object sender, EventArgs e)
        {
            using (FrmCouponPay FrmCouponPay = new FrmCouponPay())
            {
                FrmCouponPay.StartPosition = FormStartPosition.CenterScreen;
                FrmCouponPay.ShowInTaskbar = false;
                FrmCouponPay.Activate();
                FrmCouponPay.ShowDialog();
                txtKeyWord.Focus();
            }
        }
        #endregion
        public void DownLoadPay()
        {
            // Passes this store and POS to the payment-parameter setup with the flag false.
            PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
        }

        /// <summary>
        /// Cash-drawer opening is handled by CommonFormSet for the current staff code.
        /// </summary>
        private void BtnOpenBoxClick(object sender, EventArgs e)
        {
            CommonFormSet.OpenBox(StaffCode);
        }

        /// <summary>
        /// Reprints the last printed ticket after a permission check and a confirmation. With no
        /// stored ticket id, nothing is printed. homeReprint is true only while PrintSalesById runs
        /// and is cleared afterwards.
        /// </summary>
        private void BtnReprintSalesdocClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().G_LoginStaff.ReprintTicket == false)
            {
                DrasaRiaMessageBox.ShowMsg("您没有重印小票权限.");
                return;
            }

            if (!string.IsNullOrEmpty(CommonSales.GetInstance().PrintTicketId))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否重印当前销售单据?", "重印提示") == DialogResult.No)
                {
                    return;
                }
                SysConfig.GetInstance().homeReprint = true;
                CommonBasePrint.PrintSalesById(CommonSales.GetInstance().PrintTicketId, SalesStatus);
            }

            txtKeyWord.Focus();
            SysConfig.GetInstance().homeReprint = false;
        }
        #region 支付宝支付
        /// <summary>
        /// Sets the shared orderId and a type code before submitting to ZFBPYPPay. An order flagged
        /// by isQuOrder gets a new id and code 1. A single line with MeasureFlag P, S or J and
        /// quantity 1 also gets a new id and code 1, and so does a single "Z" line of any quantity.
        /// Any other non-empty bill gets code 2 and keeps the previous orderId. An empty or null
        /// list gets -1.
        /// </summary>
        public void ZFBPYPItem(decimal payAmt, bool isQuOrder = false)
        {
            List<SalesDetailMaster> salesList = UcMsSalesRowList.SalesItemList;
            int id = 1;
            if (isQuOrder)
            {
                // The order id is "S" plus the date, hour, minute, second and milliseconds.
                orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                id = 1;
            }
            else if (salesList != null && salesList.Count > 0)
            {
                string MeasureFlag = salesList[0].MeasureFlag;
                decimal qty = salesList[0].SalesQty;
                if (salesList.Count == 1 && (MeasureFlag == "P" || MeasureFlag == "S" || MeasureFlag == "J") && qty == 1)
                {
                    orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    id = 1;
                }
                else if (salesList.Count == 1 && MeasureFlag == "Z")
                {
                    orderId = "S" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    id = 1;
                }

                else id = 2;
            }
            else id = -1;
            ZFBPYPPay.ZFBPYPItem(payAmt, salesList, orderId, id, "customer");
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
