/*
 * Edits one promotion plan in a WinForms dialog, keeping the header entity objPromHMaster and its
 * item list lstPromItem as the state the handlers share, while the grid shows a filtered copy of
 * that list through the binding source bs. The edit constructor, the copy constructor and the copy
 * button load a stored plan through InitData, which fills the controls and reloads the item rows
 * for the stored scope. The user adds rows by typing a code (search and Find) or through the
 * chooser dialogs (btnOption_Click). Saving copies the controls back into the entity, stamps new
 * or changed rows, runs Verify and passes the whole entity to PromotionBLL. Approval or
 * termination goes through AprrovedPromNo, which refreshes the cached promotion list and may start
 * a background upload, and the type combo (S, C, F, D) and the scope radio buttons decide which
 * panels, columns and checks apply.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.CustManage.BLL;


namespace DrasaRia.ItemManageUI
{
    public partial class FrmPromEdit : BaseForm
    {
        private string PromNo;
        /// <summary>
        /// Working base price for a newly added item row: the retail price for types S and C, or
        /// 100 for the other types. btnOption_Click scales it by the batch ratio, while Find stores
        /// it unscaled.
        /// </summary>
        private Decimal SItemValue;

        /// <summary>
        /// Baseline of the item rows as fetched when a stored plan is loaded. ExChang compares
        /// lstPromItem with it position by position to decide whether the approve button must first
        /// offer a save. For a new plan it stays an empty list.
        /// </summary>
        private List<PromItemMaster> OldobjPromItemList = new List<PromItemMaster>();


        /// <summary>
        /// Opens an empty plan. The type and grade combos are bound first so that the defaults
        /// exist before the entity is created.
        /// </summary>
        public FrmPromEdit()
        {
            InitializeComponent();
            // The pattern is two-digit year, month, day and hour, then seconds before minutes,
            // then milliseconds, which gives a 15-digit number. btnSave_Click later copies it into
            // PromCode.
            txtPromNo.Text = DateTime.Now.ToString("yyMMddHHssmmfff");
            BindromotionType();
            BindVip();
            // The threshold panel is only used by types F and D, and the default type S keeps it
            // hidden.
            fullPromHeader.Visible = false;
            // Approval works on a saved promotion number, so a new plan can be approved only from
            // the confirmation that follows a successful save.
            btnChick.Enabled = false;
            objPromHMaster = new PromHMaster();
            objPromHMaster.lstPromItem
                = new List<PromItemMaster>();
            // New makes btnSave_Click assign the Id, store, creator and status, stamp the item
            // rows and attach a store link. An entity in the Old state takes the update path
            // instead.
            objPromHMaster.ObjectState = DrasaRia.DataState.New;
        }
        /// <summary>
        /// The header entity that the whole form edits. Its lstPromItem holds rows tagged New, Old,
        /// Edit or Deleted, and BindData shows the rows that are not Deleted.
        /// </summary>
        public PromHMaster objPromHMaster
        {
            get;
            set;
        }
        /// <summary>
        /// Opens a stored plan for viewing or editing. The entity is marked Old before InitData,
        /// because InitData fills the controls only for Old entities.
        /// </summary>
        public FrmPromEdit(PromHMaster promHMaster) 
        {
            InitializeComponent();
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)  //云端版本 不能修改 删除促销
            {
                this.btnChick.Visible = false;
                this.btnSave.Visible = false;
            }
            // This edition check exists only in this constructor. The copy constructor hides the
            // buttons for the cloud case alone.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.BASE && !SysConfig.GetInstance().MainPOSClient)
            {
                //单门店版本本机菜单未授权时不允许查看
                //单门店因没有终审，不可审核
                this.btnChick.Visible = false;

                //单门店因没有上传，保存后不可在门店电脑上修改
                this.btnSave.Visible = false;
            }
            BindromotionType();
            BindVip();
            objPromHMaster = promHMaster;
            // A null argument skips the state setup, and InitData then leaves every control at its
            // designer default.
            if (objPromHMaster != null)
            {
                // Old tells InitData to fill the controls, and tells btnSave_Click, ExChang and
                // ExChangZhu that this plan is already stored.
                objPromHMaster.ObjectState = DrasaRia.DataState.Old;

                if (objPromHMaster.lstPromItem == null)
                {
                    objPromHMaster.lstPromItem = new List<PromItemMaster>();
                }
            }
            // Copying from another plan is offered only when a plan is created through the empty
            // constructor.
            this.btnCopy.Visible = false;
            InitData(string.Empty);
        }
        /// <summary>
        /// Builds a new plan from a stored one. The entity is marked Old so that InitData loads it,
        /// the Copy argument gives it a fresh number and shifted dates, and it is then marked New
        /// so that saving takes the creation path.
        /// </summary>
        public FrmPromEdit(PromHMaster promHMaster, string Copy)
        {
            InitializeComponent();
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)  //云端版本 不能修改 删除促销
            {
                this.btnChick.Visible = false;
                this.btnSave.Visible = false;
            }
            BindromotionType();
            BindVip();
            objPromHMaster = promHMaster;
            if (objPromHMaster != null)
            {
                objPromHMaster.ObjectState = DrasaRia.DataState.Old;


                if (objPromHMaster.lstPromItem == null)
                {
                    objPromHMaster.lstPromItem = new List<PromItemMaster>();
                }
            }
            InitData("Copy");
            // This must come after InitData, which ignores entities that are not Old. Switching to
            // New here makes btnSave_Click give the header and every row new Ids.
            objPromHMaster.ObjectState = DrasaRia.DataState.New;
        }
        /// <summary>
        /// Fills the controls from objPromHMaster only when its state is Old. An empty strType
        /// keeps the stored number, approval data and dates. Any other value issues a new number
        /// and moves the date range so that it starts the day after the source ends. Afterwards it
        /// reloads the item rows for the stored scope and applies the layout for the type again.
        /// </summary>
        private void InitData(string strType)
        {
            if (objPromHMaster != null && objPromHMaster.ObjectState == DrasaRia.DataState.Old)
            {
                // Each weekday flag of 0 clears its box, and any other value ticks it.
                if (objPromHMaster.EFMon == 0)
                {
                    chkEFMon.Checked = false;
                }
                else
                {
                    chkEFMon.Checked = true;
                }
                if (objPromHMaster.EFTue == 0)
                {
                    chkEFTue.Checked = false;
                }
                else
                {
                    chkEFTue.Checked = true;
                }
                if (objPromHMaster.EFWed == 0)
                {
                    chkEFWed.Checked = false;
                }
                else
                {
                    chkEFWed.Checked = true;
                }
                if (objPromHMaster.EFThu == 0)
                {
                    chkEFThu.Checked = false;
                }
                else
                {
                    chkEFThu.Checked = true;
                }
                if (objPromHMaster.EFFri == 0)
                {
                    chkEFFri.Checked = false;
                }
                else
                {
                    chkEFFri.Checked = true;
                }
                if (objPromHMaster.EFSat == 0)
                {
                    chkEFSat.Checked = false;
                }
                else
                {
                    chkEFSat.Checked = true;
                }
                if (objPromHMaster.EFSun == 0)
                {
                    chkEFSun.Checked = false;
                }
                else
                {
                    chkEFSun.Checked = true;
                }
                if (string.IsNullOrEmpty(strType))
                {
                    // Locks the controls for status 1 or 2 and relabels the approve button. Status
                    // 0 leaves the form editable.
                    Enableds(objPromHMaster.Status);
                    //促销单号 Strat
                    txtPromNo.Text = objPromHMaster.PromCode;
                    //审核 Strat
                    txtAprrovedBy.Text = objPromHMaster.AprrovedByAccount;
                    if (objPromHMaster.AprrovedTime.HasValue)
                    {
                        txtAprrovedTime.Text = objPromHMaster.AprrovedTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    txtPromName.Text = objPromHMaster.PromName;
                    // The dates are passed through the pickers' Text, so the control parses the
                    // stored DateTime. The time pickers are filled the same way from HH:mm strings
                    // further down.
                    dtpPromEndDate.Text = objPromHMaster.PromEndDate.ToString();
                    dtpPromStartDate.Text = objPromHMaster.PromStartDate.ToString();
                }
                else
                {
                    txtPromNo.Text = DateTime.Now.ToString("yyMMddHHssmmfff");
                    btnChick.Enabled = false;
                    DateTime dtENd = objPromHMaster.PromEndDate.Date;
                    DateTime dtStr = objPromHMaster.PromStartDate.Date;
                    // The copy keeps the length of the source range. A plan running from day 1 to
                    // day 5 gives days = 4, so the copy runs from day 6 to day 10. A one-day plan
                    // (days = 0) becomes the single day after the source ends.
                    int days = (dtENd - dtStr).Days;
                    dtpPromStartDate.Text = dtENd.AddDays(1).ToString();
                    dtpPromEndDate.Text = days > 0 ? dtENd.AddDays(1 + days).ToString() : dtENd.AddDays(1).ToString();
                }
                //会员类别
                if (!string.IsNullOrEmpty(objPromHMaster.PromGradeId))
                {
                    // The grade is set only when one is stored. Otherwise the combo keeps its
                    // first entry, the NONE pseudo grade that BindVip inserts.
                    cmbvip.SelectedValue = objPromHMaster.PromGradeId;
                }
                PromNo = objPromHMaster.PromCode;
                dtpPromStartTime.Text = objPromHMaster.PromStartTime;
                dtpPromEndTime.Text = objPromHMaster.PromEndTime;
                // Setting the type raises cmbPromType_SelectedValueChanged, which forces the ALL
                // scope for S and C. For this reason the scope buttons and the item rows are set
                // after this line.
                cmbPromType.SelectedValue = objPromHMaster.PromType;
                txtRemark.Text = objPromHMaster.PromRemark;
                txtCreatedBy.Text = objPromHMaster.CreatedByAccount;//实体已添加

                if (objPromHMaster.CreatedTime != null)
                {
                    txtCreatedTime.Text = objPromHMaster.CreatedTime;
                }
                //满金额
                txtAmount.Text = objPromHMaster.FullAmount.ToString();
                //减金额
                txtReduceAmount.Text = objPromHMaster.ReduceAmount.ToString();
                //减金额次数
                comFullTimes.SelectedValue = objPromHMaster.ReduceMultiple.ToString();
                //范围
                if (string.Compare(cmbPromType.SelectedValue.ToString(), "F", true) == 0 || string.Compare(cmbPromType.SelectedValue.ToString(), "D", true) == 0)
                {
                    // Scope matters only for types F and D. CATEGORY, ALL and BRAND select their
                    // buttons, and any other value, null included, selects single items. Checking
                    // a scope button runs its handler, which reloads lstPromItem, so the load
                    // below replaces whatever that handler fetched.
                    if (string.Compare(objPromHMaster.ReductItemType, "CATEGORY", true) == 0)
                    {
                        rbnItemType.Checked = true;
                    }
                    else if (string.Compare(objPromHMaster.ReductItemType, "ALL", true) == 0)
                    {
                        rbnALL.Checked = true;
                    }
                    else if (string.Compare(objPromHMaster.ReductItemType, "BRAND", true) == 0)
                    {
                        rbnBrand.Checked = true;
                    }
                    else
                    {
                        rbnItem.Checked = true;
                    }
                    if (string.Compare(objPromHMaster.PromType, "D", true) == 0)
                    {
                        this.cbIsCustLapDisc.Checked = objPromHMaster.CustLapDisc;
                    }
                }
                //绑定
                if (string.Compare(cmbPromType.SelectedValue.ToString(), "F", true) == 0 && !rbnALL.Checked)
                {
                    // For F with a narrower scope, the rows are fetched for the stored scope. The
                    // second fetch fills OldobjPromItemList, the baseline that ExChang compares
                    // against.
                    objPromHMaster.lstPromItem = PromItemBLL.GetInstance().PromItem(objPromHMaster.PromCode, objPromHMaster.ReductItemType);
                    OldobjPromItemList = PromItemBLL.GetInstance().PromItem(objPromHMaster.PromCode, objPromHMaster.ReductItemType);
                }
                else
                {
                    // For S, C and D, and for an F plan that covers all goods, a null or ALL scope
                    // is read as SKU, so per-item rows come back.
                    string strScope = objPromHMaster.ReductItemType != null && string.Compare(objPromHMaster.ReductItemType, "ALL", true) != 0 ? objPromHMaster.ReductItemType : "SKU";
                    objPromHMaster.lstPromItem = PromItemBLL.GetInstance().PromItem(objPromHMaster.PromCode, strScope);
                    OldobjPromItemList = PromItemBLL.GetInstance().PromItem(objPromHMaster.PromCode, strScope);
                }
                // Records the scope as loaded, before the user can change the radio buttons.
                objPromHMaster.OldReductItemType = objPromHMaster.ReductItemType;
                BindData();
                // Runs the type layout again with the rows now bound. The handler clears txtAmount
                // for F and sets it to 0 for D, so the next line writes the stored threshold back.
                cmbPromType_SelectedValueChanged(null, null);
                txtAmount.Text = objPromHMaster.FullAmount.ToString();

                // A joinPoint of 1 ticks the points box, and any other value clears it.
                chbPoint.Checked = objPromHMaster.joinPoint == 1 ? true : false;

                cblimitDisSameItem.Checked = objPromHMaster.IsLimitDisCouple;
            }
        }
        public List<PromItemsMaster> PromItemsList { get; set; }

        //保存操作
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving follows a fixed order. First it stamps the creation or update fields, then it
            // copies the controls into objPromHMaster, and then it runs Verify, which reads the
            // entity and must therefore come after the copy. The stamps are applied before
            // validation, so a save that Verify rejects and that is retried stamps a New plan
            // again with fresh Ids.
            PromStoreMaster storeMaster;
            if (objPromHMaster.ObjectState == DrasaRia.DataState.New)
            {
                //构造促销单号
                objPromHMaster.PromCode = txtPromNo.Text;
                // The header gets a fresh string id from Utils. The item rows and the store link
                // below get ids of their own.
                objPromHMaster.Id = Utils.GuidToStringID();
                objPromHMaster.StoreId = StoreId;
                objPromHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                objPromHMaster.CreatedBy = StaffId;
                objPromHMaster.IsUpload = 0;
                objPromHMaster.IsDelete = 0;

                // Status 0 is the editable draft. Enableds locks the form for statuses 1 and 2.
                objPromHMaster.Status = 0;
                objPromHMaster.CreatedByAccount = StaffCode;


                if (cmbPromType.SelectedValue != null)
                {
                    objPromHMaster.PromType = cmbPromType.SelectedValue.ToString();
                }
                // For F and D with the ALL scope, the rows are not stamped, because
                // rbnALL_CheckedChanged has emptied the list. Every other case stamps each row
                // with a new Id, the creator, the store and this plan's code.
                if (string.Compare(objPromHMaster.PromType, "F", true) == 0 || string.Compare(objPromHMaster.PromType, "D", true) == 0)
                {
                    if (!rbnALL.Checked)
                    {
                        objPromHMaster.lstPromItem.ForEach(p =>
                        {
                            p.Id = Utils.GuidToStringID();
                            p.CreatedBy = StaffId;
                            p.CreatedTime = SysConfig.CurrentDateTimeString;
                            p.StoreId = StoreId;
                            p.PromCode = objPromHMaster.PromCode;
                            p.IsUpload = 0;
                            p.IsDelete = 0;
                        });
                    }
                }
                else
                {
                    objPromHMaster.lstPromItem.ForEach(p =>
                    {
                        p.Id = Utils.GuidToStringID();
                        p.CreatedBy = StaffId;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                        p.StoreId = StoreId;
                        p.PromCode = objPromHMaster.PromCode;
                        p.IsUpload = 0;
                        p.IsDelete = 0;
                    });
                }
                //添加门店和促销的关系表
                storeMaster = new PromStoreMaster();
                // One store link is added for each save of a new plan, and it ties the plan to the
                // current store. StoreCode is filled from base.StoreId, the same value that
                // StoreId receives.
                storeMaster.Id = Utils.GuidToStringID();
                storeMaster.StoreId = StoreId;
                storeMaster.StoreCode = base.StoreId;
                storeMaster.CreatedBy = StaffId;
                storeMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                storeMaster.IsDelete = 0;
                storeMaster.IsUpload = 0;

                if (objPromHMaster.lstPromStore == null)
                {
                    objPromHMaster.lstPromStore = new List<PromStoreMaster>();
                }
                objPromHMaster.lstPromStore.Add(storeMaster);
            }
            else
            {
                //修改
                objPromHMaster.Status = objPromHMaster.Status;
                // For a stored plan, the header gets update stamps, and its creation fields stay
                // as loaded.
                objPromHMaster.LastUpdateBy = StaffId;
                objPromHMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;

                // If any row is in the Edit state, only the edited rows get update stamps. Rows in
                // the New state get creation stamps only when no row is being edited.
                if (objPromHMaster.lstPromItem.Find(p => p.ObjectState == DrasaRia.DataState.Edit) != null)
                {
                    objPromHMaster.lstPromItem.FindAll(p => p.ObjectState == DrasaRia.DataState.Edit).ForEach(p =>
                    {
                        p.LastUpdateBy = StaffId;
                        p.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    });
                }
                else if (objPromHMaster.lstPromItem.Find(p => p.ObjectState == DrasaRia.DataState.New) != null)
                {
                    objPromHMaster.lstPromItem.FindAll(p => p.ObjectState == DrasaRia.DataState.New).ForEach(p =>
                    {
                        p.CreatedBy = StaffId;
                        p.CreatedTime = SysConfig.CurrentDateTimeString;
                    });
                }
            }
            // Reset first, so that only a D plan can carry the stacked member discount flag, which
            // is set further down from cbIsCustLapDisc.
            objPromHMaster.isCustLapDisc = "0";
            //促销名称 Start
            objPromHMaster.PromName = txtPromName.Text.Trim();
            //促销类型 Start
            if (cmbPromType.SelectedValue != null)
            {
                objPromHMaster.PromType = cmbPromType.SelectedValue.ToString();
            }
            // Formatting to yyyy-MM-dd and parsing back drops the time of day, so the stored dates
            // fall at midnight. The daily window is stored separately as HH:mm strings.
            objPromHMaster.PromStartDate = Convert.ToDateTime(dtpPromStartDate.Value.Date.ToString("yyyy-MM-dd"));
            objPromHMaster.PromEndDate = Convert.ToDateTime(dtpPromEndDate.Value.Date.ToString("yyyy-MM-dd"));
            objPromHMaster.PromStartTime = dtpPromStartTime.Value.ToString("HH:mm");
            objPromHMaster.PromEndTime = dtpPromEndTime.Value.ToString("HH:mm");
            //备注
            objPromHMaster.PromRemark = txtRemark.Text.Trim();
            //周几生效 Srat
            objPromHMaster.EFMon = chkEFMon.Checked ? 1 : 0;
            objPromHMaster.EFTue = chkEFTue.Checked ? 1 : 0;
            objPromHMaster.EFWed = chkEFWed.Checked ? 1 : 0;
            objPromHMaster.EFThu = chkEFThu.Checked ? 1 : 0;
            objPromHMaster.EFFri = chkEFFri.Checked ? 1 : 0;
            objPromHMaster.EFSat = chkEFSat.Checked ? 1 : 0;
            objPromHMaster.EFSun = chkEFSun.Checked ? 1 : 0;

            // Stored as 1 or 0, and InitData turns 1 back into a ticked box.
            objPromHMaster.joinPoint = chbPoint.Checked ? 1 : 0;

            //会员类别
            if (cmbvip.SelectedValue != null)
            {
                objPromHMaster.PromGradeId = cmbvip.SelectedValue.ToString();
            }

            //同一商品二件特价
            if (!string.IsNullOrEmpty(cmbPromType.SelectedValue + "") && cmbPromType.SelectedValue + "" == "C" && objPromHMaster.PromTypeE == PromTypeEnum.FIXEDN)
            {
                // The second-item flag is written only for type C when the entity's PromTypeE is
                // FIXEDN. In all other cases the existing value is left in place.
                objPromHMaster.limitDisSameItem = cblimitDisSameItem.Checked ? 1 : 0;
            }

            //满减或折扣促销
            if (string.Compare(cmbPromType.SelectedValue.ToString(), "F", true) == 0 || string.Compare(objPromHMaster.PromType, "D", true) == 0)
            {
                // For F and D the amounts come from the threshold panel. FullAmount is the
                // threshold. ReduceAmount is the amount taken off for F, or the discount
                // percentage for D.
                string strAmount = txtAmount.Text.Trim();
                string strReductAmount = txtReduceAmount.Text.Trim();
                string strReduceMultiple = string.Empty;
                //满减次数 Start
                if (comFullTimes.SelectedValue != null)
                {
                    // Key 0 is the unlimited entry and key 1 is the once-only entry, as
                    // BindromotionType sets them up.
                    strReduceMultiple = comFullTimes.SelectedValue.ToString();
                    objPromHMaster.ReduceMultiple = DataParse.GetInt(strReduceMultiple);
                }
                //消费金额
                if (!string.IsNullOrEmpty(strAmount))
                {
                    decimal amount = new decimal(0.00);
                    // Text that fails to parse leaves the previous FullAmount in place, so Verify
                    // checks that earlier value. A blank box is still caught by Verify's
                    // empty-text check.
                    if (Decimal.TryParse(strAmount, out amount))
                    {
                        objPromHMaster.FullAmount = DataParse.GetDecimal(strAmount);
                    }
                }
                //减金额 Start
                if (!string.IsNullOrEmpty(strReductAmount))
                {
                    decimal amount = new decimal(0.00);
                    if (Decimal.TryParse(strReductAmount, out amount))
                    {
                        objPromHMaster.ReduceAmount = DataParse.GetDecimal(strReductAmount);
                    }
                }
                //范围
                if (rbnALL.Checked)
                {
                    // The radio buttons map to the scope codes that InitData and ExChangZhu
                    // compare against. SKU is the fallback when none of the other three buttons is
                    // checked.
                    objPromHMaster.ReductItemType = "ALL";
                }
                else if (rbnItemType.Checked)
                {
                    objPromHMaster.ReductItemType = "CATEGORY";
                }
                else if (rbnBrand.Checked)
                {
                    objPromHMaster.ReductItemType = "BRAND";
                }
                else
                {
                    objPromHMaster.ReductItemType = "SKU";
                }
                if (string.Compare(objPromHMaster.PromType, "D", true) == 0)
                {
                    this.objPromHMaster.isCustLapDisc = this.cbIsCustLapDisc.Checked ? "1" : "0";
                }
            }
            // Apart from showing a message and moving focus, Verify only reads. When it fails,
            // nothing is sent to storage and the dialog stays open.
            if (!Verify())
            {
                return;
            }

            if (string.Compare(objPromHMaster.PromType, "S", true) == 0 || string.Compare(objPromHMaster.PromType, "C", true) == 0)
            {
                // For price promotions, rows whose special price (ItemValue) is below the purchase
                // price need the user's confirmation before saving.
                List<PromItemMaster> lstItem = objPromHMaster.lstPromItem.FindAll(p => p.PurchasePrice > p.ItemValue);

                if (lstItem != null && lstItem.Count > 0)
                {
                    string errorLog = string.Empty;
                    // At most six codes are listed (indexes 0 to 5), each one added to the front.
                    // Codes A, B and C give "C,B,A,", and Trim(',') then removes the trailing
                    // comma.
                    for (int i = 0; i < lstItem.Count && i <= 5; i++)
                    {
                        errorLog = lstItem[i].ItemCode + "," + errorLog;
                    }

                    if (DrasaRiaMessageBox.ShowConfirmMsg("促销中商品特价小于进货价否继续保存,商品明细:[" + errorLog.Trim(',') + "]", "确认") != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // SavePromotion receives the whole entity, with the header, the rows and their states,
            // and the store links. Only IsSuccess is checked.
            if (PromotionBLL.GetInstance().SavePromotion(objPromHMaster).IsSuccess)
            {
                Log.SaveLogByBusiness(string.Format("单号保存成功 操作人员:{0}; 促销单号:{1}", StaffCode, txtPromNo.Text));
                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("单号保存成功,是否继续审核", "确认审核");
                if (result == DialogResult.Yes)
                {
                    // With false, AprrovedPromNo skips the overlap check and returns true, so the
                    // dialog goes on to close. Declining approval also closes it, because the plan
                    // is already saved.
                    if (!AprrovedPromNo(false))
                    {
                        return;
                    }
                }

                // When a store system code is set and the edition is BASE, the three promotion
                // tables are uploaded on another thread so the dialog does not wait. IsBackground
                // lets the process exit while the upload runs.
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.BASE)  //不是总部门店
                {
                    Thread MianPushItemThread = new Thread(MianPushItem);
                    MianPushItemThread.IsBackground = true;
                    MianPushItemThread.Start();
                }
                // On a form shown with ShowDialog, setting DialogResult closes it and hands OK
                // back to the caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            // Reached only when SavePromotion reports failure. The entity keeps its stamps and the
            // dialog stays open.
            DrasaRiaMessageBox.ShowMsg("单号保存失败");
            Log.SaveLogByError(string.Format("促销计划;促销失败 操作人员:{0}; 促销单号:{1}", StaffCode, txtPromNo.Text));
        }
        //界面校验
        public bool Verify()
        {
            // The checks run in order and stop at the first failure, showing a message and
            // focusing the offending control where there is one. The header checks read
            // objPromHMaster, so btnSave_Click must copy the controls in first, while the time and
            // ratio checks read the controls directly. amountMax, 100, caps the D percentage and
            // appears in the ratio message.
            int amountMax = 100;
            bool result = false;
            // Both pickers carry a full DateTime, so the comparison below includes their date
            // parts as well as the HH:mm they display.
            DateTime promStartTime = Convert.ToDateTime(dtpPromStartTime.Value);
            DateTime promEndTime = Convert.ToDateTime(dtpPromEndTime.Value);

            if (string.IsNullOrEmpty(objPromHMaster.PromName))
            {
                DrasaRiaMessageBox.ShowMsg("促销名称不允许为空");
                txtPromName.Focus();
                return result;
            }
            // Equal dates pass, so a one-day plan is allowed.
            if (DateTime.Compare(objPromHMaster.PromStartDate, objPromHMaster.PromEndDate) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始日期必须小于结束日期");
                dtpPromStartDate.Focus();
                return result;
            }
            // Equal times also pass. The designer defaults give a window from 00:00 to 23:59.
            if (DateTime.Compare(promStartTime, promEndTime) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间必须小于结束时间");
                return result;
            }
            // The ratio test below reads as (non-empty and unparsable) or negative. "abc" fails to
            // parse, and "-5" parses to -5 and fails the sign test. disPrice stays 0 when the box
            // is empty, so a blank ratio passes.
            decimal disPrice = new Decimal(0.00);
            //特价比率
            if ((!string.IsNullOrEmpty(txtDiscount.Text.Trim())) && !Decimal.TryParse(txtDiscount.Text.Trim(), out disPrice) || disPrice < 0)
            {
                DrasaRiaMessageBox.ShowMsg("特价比率格式错误");
                txtDiscount.Focus();
                return false;
            }
            if ((!string.IsNullOrEmpty(txtDiscount.Text.Trim())) && Decimal.TryParse(txtDiscount.Text.Trim(), out disPrice) && disPrice > 0)
            {
                // The upper bound is compared against 101, so 100.5 and 101 pass and 101.5 is
                // rejected.
                if (DataParse.GetDecimal(txtDiscount.Text) > 101)
                {
                    DrasaRiaMessageBox.ShowMsg("特价比率必须大于等于0小于等于" + amountMax);
                    txtDiscount.Focus();
                    return false;
                }
            }
            //满减or折扣
            if (string.Compare(objPromHMaster.PromType, "F", true) == 0)
            {
                // F needs both boxes filled, and the parsed amounts must then be positive.
                if (string.IsNullOrEmpty(txtAmount.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("消费金额不允许为空");
                    txtAmount.Focus();
                    return result;
                }
                if (string.IsNullOrEmpty(txtReduceAmount.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("减金额不允许为空");
                    txtReduceAmount.Focus();
                    return result;
                }


                // FullAmount and ReduceAmount hold whatever btnSave_Click parsed, so unparsable
                // text leaves the earlier values here.
                if (objPromHMaster.FullAmount <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("消费金额必须大于0.");
                    txtAmount.Focus();
                    return result;
                }
                if (objPromHMaster.ReduceAmount <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("减金额必须大于0.");
                    txtAmount.Focus();
                    return result;
                }
                // A reduction larger than the threshold is rejected: for example, 120 off a
                // threshold of 100. Equal values pass.
                if (objPromHMaster.FullAmount < objPromHMaster.ReduceAmount)
                {
                    DrasaRiaMessageBox.ShowMsg("减金额不允许大于等于消费金额");
                    txtReduceAmount.Focus();
                    return result;
                }
            }
            //全场折扣
            if (string.Compare(objPromHMaster.PromType, "D", true) == 0)
            {
                // For D the second box holds a percentage, and unlike F, a threshold of 0 is
                // accepted.
                string strFullAmount = txtAmount.Text.Trim();
                string strDirectAmount = txtReduceAmount.Text.Trim();
                if (string.IsNullOrEmpty(strFullAmount))
                {
                    DrasaRiaMessageBox.ShowMsg("消费金额不允许为空");
                    txtAmount.Focus();
                    return result;
                }
                if (string.IsNullOrEmpty(strDirectAmount))
                {
                    DrasaRiaMessageBox.ShowMsg("折扣不允许为空");
                    txtReduceAmount.Focus();
                    return result;
                }

                if (objPromHMaster.FullAmount < 0)
                {
                    DrasaRiaMessageBox.ShowMsg("消费金额必须大于等于0.");
                    txtAmount.Focus();
                    return result;
                }

                // The bounds are inclusive: 0, 85 and 100 pass, while -1 and 120 fail.
                if (objPromHMaster.ReduceAmount < 0 || objPromHMaster.ReduceAmount > amountMax)
                {
                    DrasaRiaMessageBox.ShowMsg("折扣必须大于等于0小于等于" + amountMax + ".");
                    txtReduceAmount.Focus();
                    return result;
                }
            }
            ///验证商品信息Start
            if (
                ((string.Compare(objPromHMaster.PromType, "F", true) == 0) || (string.Compare(objPromHMaster.PromType, "D", true) == 0))
                && (string.Compare(objPromHMaster.ReductItemType, "ALL", true) == 0))
            {
            }
            else
            {
                // Every plan needs at least one item row, except F and D plans whose scope is ALL.
                if (objPromHMaster.lstPromItem == null || objPromHMaster.lstPromItem.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入促销明细.");
                    return result;
                }
            }
            if (string.Compare(objPromHMaster.PromType, "D", true) != 0)
            {

                if (string.Compare(objPromHMaster.PromType, "S", true) == 0 || string.Compare(objPromHMaster.PromType, "C", true) == 0)
                {
                    // Only S and C check the per-row special price. A null ItemValue fails first,
                    // and then any value outside 0 to 100000 fails.
                    if (objPromHMaster.lstPromItem.FirstOrDefault(p => p.ItemValue == null) != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请确保商品都已输入特价.");
                        return result;
                    }

                    // The bounds are inclusive: 0 and 100000 pass, and 100000.01 fails.
                    if (objPromHMaster.lstPromItem.FirstOrDefault(p => p.ItemValue < 0 || p.ItemValue > 100000) != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("请确保商品特价都大于等于0,并且小于10万.");
                        return result;
                    }
                }
            }
            result = true;
            return result;
        }
        /// <summary>
        /// 表格单元格点击事件(绑定删除操作)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Undoes the FullRowSelect that the locate search in txtcode_KeyDown switches on.
            dgvPromItem.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // Only the delete link column reacts, and it is found by its DataPropertyName. Clicks
            // on the header give a RowIndex of -1 and are ignored.
            if (e.RowIndex != -1 && string.Compare(dgvPromItem.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                //促销
                List<PromItemMaster> list = (List<PromItemMaster>)bs.DataSource;
                // bs.DataSource is the filtered list that BindData builds, so the row index
                // addresses that list and not lstPromItem. Both lists hold the same row objects.
                if (list != null)
                {
                    PromItemMaster itemsMaster = list[e.RowIndex];
                    // A row still in the New state has never been stored, so it is simply taken
                    // out of lstPromItem. A stored row stays in the list marked Deleted, which
                    // BindData and the S/C overlap check skip.
                    if (itemsMaster != null && itemsMaster.ObjectState == DataState.New)
                    {
                        objPromHMaster.lstPromItem.Remove(itemsMaster);
                        itemsMaster.ObjectState = DrasaRia.DataState.Old;
                    }
                    else
                    {
                        itemsMaster.ObjectState = DrasaRia.DataState.Deleted;
                    }
                    BindData();
                }
            }
        }
        /// <summary>
        /// 选择商品&选择类别等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // The Tag, set by Stop and the scope handlers, chooses the dialog: 1 for items, 2 for
            // categories, 3 for brands. The designer stores "1" as a string while the code stores
            // ints, so the Tag is compared through ToString.
            if (objPromHMaster.lstPromItem == null)
            {
                objPromHMaster.lstPromItem = new List<PromItemMaster>();
            }
            if (btnOption.Tag.ToString() == "1")
            {
                //选商品
                string Amount = txtAmount.Text.Trim();
                // The item chooser receives the current rows and whatever is typed in the code
                // box.
                FrmChooseItem frm = new FrmChooseItem(string.Empty,this.txtcode.Text) { PromItemList = objPromHMaster.lstPromItem };
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // cc is the batch ratio as a fraction, or 1 when the ratio box is empty. A
                    // ratio of 80 gives 0.8.
                    Decimal cc = !String.IsNullOrEmpty(txtDiscount.Text.Trim()) ? DataParse.GetDecimal(txtDiscount.Text) / 100 : 1;
                    List<ItemMaster> ItemList = frm.ReturnItemList;
                    // Removes existing rows whose codes were picked again, so a re-picked item
                    // replaces its row instead of duplicating it, and the row's earlier special
                    // price is lost.
                    Add(ItemList, objPromHMaster.lstPromItem);
                    for (int i = 0; ItemList != null && i < ItemList.Count; i++)
                    {
                        ItemMaster itemMaster = ItemList[i];
                        PromItemMaster itemOption = new PromItemMaster
                        {
                            ObjectState = DrasaRia.DataState.New,
                            ItemCode = itemMaster.ItemCode,
                            ItemId = itemMaster.Id
                        };                      
                        // S and C start from the retail price, and the other types start from 100.
                        // With a ratio of 80, an item retailing at 12.50 gets 10.00 under S and 80
                        // under D.
                        SItemValue = cmbPromType.SelectedValue.ToString() == "S" ? itemMaster.RetailPrice : (cmbPromType.SelectedValue.ToString() == "C" ?  itemMaster.RetailPrice : new Decimal(100)); 
                        itemOption.ItemValue = DataParse.GetDecimal(SItemValue * cc);
                        itemOption.ItemType = "SKU";
                        itemOption.ItemName = itemMaster.ItemName;
                        itemOption.RetailPrice = DataParse.GetDecimal(itemMaster.RetailPrice);
                        itemOption.VipPrice1 = DataParse.GetDecimal(itemMaster.VipPrice1);
                        itemOption.PurchasePrice = itemMaster.PurchasePrice;
                        itemOption.Id = Utils.GuidToStringID();
                        objPromHMaster.lstPromItem.Add(itemOption);
                    }
                    BindData();
                    // Applies the type layout again. It clears txtAmount for F, so the Amount
                    // saved at the start is written back.
                    cmbPromType_SelectedValueChanged(null, null);
                    txtAmount.Text = Amount.ToString();
                }
            }
            if (btnOption.Tag.ToString() == "2")
            {
                //选择类别
                Stop(2);
                // Categories and brands are stored as rows keyed by their Code, and ItemType marks
                // them apart from SKU rows.
                FrmChooseBOrC frmC = new FrmChooseBOrC(EnumStatus.CATEGORY.ToString());
                frmC.StartPosition = FormStartPosition.CenterParent;
                frmC.ShowDialog();
                if (frmC.DialogResult == DialogResult.OK)
                {
                    List<DrasaRia.ItemManage.Entity.PromItemsMaster> lstItems = frmC.PromItemsList;
                    for (int i = 0; lstItems != null && i < lstItems.Count; i++)
                    {
                        PromItemsMaster objItem = lstItems[i];
                        // A category that is already present ends the loop with a message.
                        // Categories appended before it stay in lstPromItem, but BindData is not
                        // called, so the grid does not show them yet.
                        if (objPromHMaster.lstPromItem.FindAll(p => p.ItemCode == objItem.Code).Count != 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("不允许选择重复类别:" + objItem.RemarkName ?? "");
                            return;
                        }
                        PromItemMaster itemOption = new PromItemMaster
                        {
                            ObjectState = DrasaRia.DataState.New,
                            ItemCode = objItem.Code,
                            ItemId = objItem.Id,
                            ItemType = "CATEGORY",
                            ItemName = objItem.RemarkName,
                            Id = Utils.GuidToStringID()
                        };
                        objPromHMaster.lstPromItem.Add(itemOption);
                    }
                    BindData();
                }
            }
            if (btnOption.Tag.ToString() == "3")
            {
                //选品牌
                Stop(3);
                FrmChooseBOrC frmC = new FrmChooseBOrC(EnumStatus.BRAND.ToString());
                frmC.StartPosition = FormStartPosition.CenterParent;
                frmC.ShowDialog();
                if (frmC.DialogResult == DialogResult.OK)
                {
                    List<DrasaRia.ItemManage.Entity.PromItemsMaster> lstItems = frmC.PromItemsList;
                    for (int i = 0; lstItems != null && i < lstItems.Count; i++)
                    {
                        PromItemsMaster objItem = lstItems[i];
                        if (objPromHMaster.lstPromItem.FindAll(p => p.ItemCode == objItem.Code).Count != 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("不允许选择重复品牌:" + objItem.RemarkName ?? "");
                            return;
                        }

                        PromItemMaster itemOption = new PromItemMaster
                        {
                            ObjectState = DrasaRia.DataState.New,
                            ItemCode = objItem.Code,
                            ItemId = objItem.Id,
                            ItemType = "BRAND",
                            ItemName = objItem.RemarkName,
                            Id = Utils.GuidToStringID()
                        };
                        objPromHMaster.lstPromItem.Add(itemOption);
                    }
                    BindData();
                }
            }
        }
        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindData()
        {
            // Rebinds the grid to a new list of the rows that are not Deleted. Any change to
            // lstPromItem appears in the grid only after this call.
            bs.DataSource = objPromHMaster.lstPromItem.FindAll(p => p.ObjectState != DataState.Deleted);
        }
        /// <summary>
        /// 获取促销中重复商品并移除
        /// </summary>
        /// <param name="ItemCommealList"></param>
        /// <param name="listItem"></param>
        public void Add(List<ItemMaster> ItemCommealList, List<PromItemMaster> listItem)
        {
            // Removes from listItem each row whose ItemCode matches, ignoring case, any code in
            // ItemCommealList. A null or empty listItem returns at once.
            if (listItem == null || listItem.Count == 0)
            {
                return;
            }
            // Walks backwards so that RemoveAt does not shift rows not yet visited. With [A, B, C]
            // and incoming [b], B at index 1 is removed and A is still visited next.
            for (int i = listItem.Count - 1; i >= 0; i--)
            {
                PromItemMaster item = listItem[i];
                for (int a = 0; a < ItemCommealList.Count; a++)
                {
                    ItemMaster itemmaster = ItemCommealList[a];
                    if (string.Compare(item.ItemCode, itemmaster.ItemCode, true) == 0)
                    {
                        listItem.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 绑定会员等级
        /// </summary>
        public void BindVip()
        {
            // Loads up to 10000 grades from the first page and puts three pseudo grades in front:
            // NONE for members and non-members, VIP for all members, and NOVIP for non-members.
            // These ids are what PromGradeId stores.
            ResultModel<List<DrasaRia.CustManage.Entity.CustGradeMaster>> ModelCustV = DrasaRia.CustManage.BLL.CustGradeBLL.GetInstance().GetResultMoudle(string.Empty, 10000, 1);
            DrasaRia.CustManage.Entity.CustGradeMaster NONE = new DrasaRia.CustManage.Entity.CustGradeMaster();
            NONE.id = "NONE";
            NONE.gradeName = "会员和非会员";
            ModelCustV.Data.Insert(0, NONE);
            DrasaRia.CustManage.Entity.CustGradeMaster VIP = new DrasaRia.CustManage.Entity.CustGradeMaster();
            VIP.id = "VIP";
            VIP.gradeName = "所有会员";
            ModelCustV.Data.Insert(1, VIP);
            DrasaRia.CustManage.Entity.CustGradeMaster NOVIP = new DrasaRia.CustManage.Entity.CustGradeMaster();
            NOVIP.id = "NOVIP";
            NOVIP.gradeName = "非会员";
            ModelCustV.Data.Insert(2, NOVIP);
            // The combo's value is the grade id, which InitData sets and btnSave_Click reads back.
            cmbvip.DataSource = ModelCustV.Data;
            cmbvip.ValueMember = "ID";
            cmbvip.DisplayMember = "GradeName";
        }
        //加载
        private void FrmPromEdit_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so this reads the type that InitData set. For F the
            // watermark follows the scope button, and for the other types it prompts for a
            // barcode.
            if (cmbPromType.SelectedValue.ToString() == "F")
            {
                if (rbnBrand.Checked)
                {
                    txtcode.EmptyTextTip = "请输入品牌编码";
                }
                if (rbnItem.Checked)
                {
                    txtcode.EmptyTextTip = "请输入条码或扫条码";
                }
                if (rbnItemType.Checked)
                {
                    txtcode.EmptyTextTip = "请输入类别编码";
                }
            }
            else
            {
                //特价
                txtcode.EmptyTextTip = "请输入条码或扫条码";
            }
            //实体已添加
            txtCreatedBy.Text = StaffCode;
            // These overwrite what InitData filled in, so the two boxes show the current staff
            // member and clock even for a stored plan.
            txtCreatedTime.Text = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        //审核
        private void btnChick_Click(object sender, EventArgs e)
        {
            //1确认是否做了修改
            if (ExChang(objPromHMaster.lstPromItem, OldobjPromItemList) && ExChangZhu(objPromHMaster))
            {
                // ExChang and ExChangZhu return true when nothing differs from the loaded plan,
                // and only then is approval run with the overlap check (true).
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认" + btnChick.Text, "确认") == DialogResult.Yes)
                {
                    if (!AprrovedPromNo(true))
                    {
                        return;
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                // When something changed, Yes runs the save handler, which offers approval itself.
                // PerformClick raises Click only when the save button can be selected, so it has
                // no effect when Enableds has disabled that button. No approves the stored version
                // without the overlap check.
                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("订单信息发生改变是否保存", "确认");
                if (result == DialogResult.Yes)
                {
                    btnSave.PerformClick();
                }
                else
                {
                    if (!AprrovedPromNo(false))
                    {
                        return;
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }
        //审核
        private bool AprrovedPromNo(bool falgs)
        {
            // Approves or terminates the number shown in txtPromNo, chosen by the Tag: "1" calls
            // Check with 1, and anything else (Enableds sets 2) calls it with 2. With falgs true
            // the overlap check runs first, and a conflict returns false. Every other path returns
            // true, including a failed Check, which only shows a message.
            bool result = false;
            string strStaffID = StaffId;
            string strTime = Utils.CurrentDateTimeToString;
            string strOption = "审核";
            bool chick = false;
            if (btnChick.Tag.ToString() == "1")
            {
                if (falgs)
                {
                    //刚完成操作直接审核不要在验证   重查是否商品重复
                    if (!OverlapItem())
                    {
                        return result;
                    }
                }
                chick = PromHBLL.GetInstance().Check(txtPromNo.Text, 1, strTime, strStaffID, StaffCode);
            }
            else
            {
                strOption = "终止";
                chick = PromHBLL.GetInstance().Check(txtPromNo.Text, 2, strTime, strStaffID, StaffCode);
            }
            if (chick)
            {
                // Reloads the cached list of promotions effective from today on, then refreshes
                // the promotion keys, so that the in-memory data follows the new status.
                SysConfig.GetInstance().PromHList=PromotionBLL.GetInstance().GetTodayAfterEFPromList();
                SysConfig.GetInstance().RefreshPromotion();
                DrasaRiaMessageBox.ShowMsg(string.Format("单号:{0},{1}成功", txtPromNo.Text, strOption));
                Log.SaveLogByBusiness(string.Format("促销计划;促销计划{2}成功,操作人员:{0};促销单号:{1}", StaffCode, txtPromNo.Text, strOption));
                if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.BASE)  //不是总部门店
                {
                    Thread MianPushItemThread = new Thread(MianPushItem);
                    MianPushItemThread.IsBackground = true;
                    MianPushItemThread.Start();
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("{0}失败", strOption));
                Log.SaveLogByBusiness(string.Format("促销计划;促销计划{2}失败,操作人员:{0}; 促销单号:{1}", StaffCode, txtPromNo.Text, strOption));
            }
            result = true;
            return result;
        }
        //促销按钮
        public void Enableds(int status)
        {
            // Status 2 disables approval. Status 1 turns the button into terminate by setting the
            // Tag to 2, which AprrovedPromNo reads. Any status above 0 locks the editable
            // controls.
            if (status == 2)
            {
                //终止
                btnChick.Enabled = false;
            }
            if (status == 1)
            {
                btnChick.Text = "终止";
                btnChick.Tag = 2;
            }
            if (status > 0)
            {
                #region 详情里面单号，名称，起始日期禁用(成功保存后已禁用)
                txtPromName.ReadOnly = true;
                btnSave.Enabled = false;
                #endregion
                dtpPromStartDate.Enabled = false;
                // The column indexes follow the designer order: 0 delete link, 1 code, 2 name, 3
                // retail price, 4 member price, 5 special price.
                dgvPromItem.Columns[0].Visible = false;
                dgvPromItem.Columns[4].ReadOnly = true;
                dgvPromItem.Columns[5].Visible = false;
                dgvPromItem.Columns[5].ReadOnly = true;
                cmbPromType.Enabled = false;
                btnOption.Enabled = false;
                cmbvip.Enabled = false;
                dtpPromEndDate.Enabled = false;
                txtRemark.ReadOnly = true;
                txtcode.Enabled = false;
                dtpPromStartTime.Enabled = false;
                dtpPromEndTime.Enabled = false;
                chkEFFri.Enabled = false;
                chkEFMon.Enabled = false;
                chkEFSat.Enabled = false;
                chkEFSun.Enabled = false;
                chkEFThu.Enabled = false;
                chkEFTue.Enabled = false;
                chkEFWed.Enabled = false;
                txtAmount.Enabled = false;
                txtReduceAmount.Enabled = false;
                comFullTimes.Enabled = false;
                rbnALL.Enabled = false;
                rbnBrand.Enabled = false;
                rbnItem.Enabled = false;
                rbnItemType.Enabled = false;
            }
        }
        //表格排序错误
        private void dgvPromItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validates edits to the special price column and writes the parsed value back. Any
            // exception is caught and ignored, which leaves e.Cancel as it was set up to that
            // point.
            try
            {
                //将输入法设置为英文
                foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                {
                    // Selects an installed input language by its exact layout name. If none
                    // matches, the current one stays.
                    if (lang.LayoutName == "中文(简体) - 美式键盘")
                    {
                        InputLanguage.CurrentInputLanguage = lang;
                        break;
                    }
                }

                decimal disPrice = new Decimal(0.00);
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // The row index addresses BindData's filtered list.
                    List<PromItemMaster> itemsMaster = (List<PromItemMaster>)bs.DataSource;

                    PromItemMaster rowItem = itemsMaster[e.RowIndex];

                    DataGridView dataGridView = (DataGridView)sender;
                    dataGridView.Rows[e.RowIndex].ErrorText = "";


                    // Only the ItemValue column is checked, because the designer makes the other
                    // data columns read-only.
                    if (string.Compare(dataGridView.Columns[e.ColumnIndex].Name, "ItemValue", true) == 0)
                    {

                        if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("折扣/特价不能为空"), "折扣/特价");
                            e.Cancel = true;
                            return;
                        }
                        if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                        {
                            //全角转半角
                            string strVal = DataParse.ToDBC(e.FormattedValue.ToString());
                            decimal amount = new decimal(0.00);
                            if (!Decimal.TryParse(DataParse.ToDBC(e.FormattedValue.ToString()), out amount))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]折扣/特价是无效数字.", strVal), "折扣/特价");
                                e.Cancel = true;
                                return;
                            }
                            // Zero passes, and only negative values are rejected.
                            if (amount < 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]折扣/特价必须大于0.", strVal), "折扣/特价");
                                e.Cancel = true;
                                return;
                            }
                            //全场折扣
                            if (cmbPromType.SelectedValue.ToString() == "D")
                            {
                                // For D the value is a percentage from 0 to 100, and a discounted
                                // price is derived from the retail price: 80 on 25.00 gives 20.00.
                                if (amount < 0 || amount > 100)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]折扣必须大于或等于0小于100.", strVal), "全场折扣");
                                    e.Cancel = true;
                                    return;
                                }
                                dgvPromItem.Rows[e.RowIndex].Cells["ItemValue"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                                decimal discountRate = amount / 100;
                                disPrice = DataParse.GetDecimal(dgvPromItem.Rows[e.RowIndex].Cells["RetailPrice"].Value.ToString()) * discountRate;
                                dgvPromItem.Rows[e.RowIndex].Cells["DisPrice"].Value = disPrice;
                            }
                            // Writes the parsed half-width value back, so the bound ItemValue
                            // receives a decimal instead of the raw typed text.
                            dgvPromItem.Rows[e.RowIndex].Cells["ItemValue"].Value = DataParse.GetDecimal(DataParse.ToDBC(e.FormattedValue.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        //取消
        private void btncal_Click(object sender, EventArgs e)
        {
            SysConfig.GetInstance().PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();
            //取消也要刷新促销KEY值  因为可能在此保存并审核 主界面已有促销信息
            SysConfig.GetInstance().RefreshPromotion();
            // Closing a form shown with ShowDialog in this way leaves its DialogResult as Cancel.
            this.Close();
        }
        /// <summary>
        /// 验证是否商品重复促销
        /// </summary>
        /// <returns></returns>
        public bool OverlapItem()
        {
            // Returns false, with a message, when another promotion in the same date range
            // collides with this one. Any exception returns false without a message. Only S, C and
            // F are checked, so a D plan returns true.
            try
            {
                if (string.Compare(objPromHMaster.PromType, "S", true) == 0 || string.Compare(objPromHMaster.PromType, "C", true) == 0)
                {
                    //获取重叠时间段促销
                    List<PromHMaster> itemPromH = PromHBLL.GetInstance().GetPromHItem(Convert.ToDateTime(dtpPromStartDate.Value), Convert.ToDateTime(dtpPromEndDate.Value));
                    //商品id
                    foreach(var objItem in objPromHMaster.lstPromItem.FindAll(p => p.ObjectState != DataState.Deleted))
                    {
                        //日期交错的促销
                        List<PromHMaster> lstItems = itemPromH.FindAll(p => p.ItemId == objItem.ItemId);
                        // Only the first promotion found for the item is compared.
                        if (lstItems != null && lstItems.Count > 0)
                        {

                            //促销开始时间
                            string strStr = lstItems[0].PromStartTime.ToString();
                            string strEnd = lstItems[0].PromEndTime.ToString();
                            // An empty stored time falls back to the current clock.
                            DateTime dtStr = string.IsNullOrEmpty(strStr) ? System.DateTime.Now : Convert.ToDateTime(strStr);
                            DateTime dtEnd = string.IsNullOrEmpty(strEnd) ? System.DateTime.Now : Convert.ToDateTime(strEnd);
                            //现促销开始时间
                            DateTime Prommstatr = Convert.ToDateTime(objPromHMaster.PromStartTime);
                            DateTime PromEnd = Convert.ToDateTime(objPromHMaster.PromEndTime);
                            // Windows collide when this one contains the other, or when either end
                            // of this one lies inside the other, with every bound inclusive. A
                            // stored 09:00 to 12:00 collides with a new 11:00 to 14:00 but not
                            // with 13:00 to 14:00. Parsing HH:mm puts today's date on both sides,
                            // so only times of day are compared.
                            if (DateTime.Compare(Prommstatr, dtStr) <= 0 && DateTime.Compare(PromEnd, dtEnd) >= 0||
                               (DateTime.Compare(Prommstatr, dtStr) >= 0 && DateTime.Compare(Prommstatr, dtEnd) <= 0
                               || DateTime.Compare(PromEnd, dtStr) >= 0 && DateTime.Compare(PromEnd, dtEnd) <= 0))
                            {
                                DrasaRiaMessageBox.ShowMsg("相同商品[" + objItem.ItemName + "]不允许在同一时间内进行促销");
                                return false;
                            }
                        }
                    }
                }

                //满减
                else if (string.Compare(objPromHMaster.PromType, "F", true) == 0)
                {
                    // For F, a collision needs both overlapping windows and an equal threshold. A
                    // stored 08:00 to 22:00 plan at 100 blocks a new 10:00 to 12:00 plan at 100
                    // but not one at 200. Three scans run: all F plans in the range, then plans
                    // covering each listed row, then, for the ALL scope, plans queried with an
                    // empty code.
                    decimal itemAmt = new decimal(0.00);
                    decimal cutCount = new decimal(0.00);

                    DataSet ds = PromotionBLL.GetInstance().GetPromH("ALL", Convert.ToDateTime(dtpPromStartDate.Value), Convert.ToDateTime(dtpPromEndDate.Value));
                    for (int i = 0; i < ds.Tables[0].Rows.Count && (ds.Tables[0].Rows.Count > 0); i++)
                    {
                        string strStr = ds.Tables[0].Rows[i]["PromStartTime"].ToString();
                        string strEnd = ds.Tables[0].Rows[i]["PromEndTime"].ToString();
                        cutCount = DataParse.GetDecimal(ds.Tables[0].Rows[i]["FullAmount"].ToString());
                        //促销开始时间
                        DateTime dtStr = string.IsNullOrEmpty(strStr) ? System.DateTime.Now : Convert.ToDateTime(strStr);
                        DateTime dtEnd = string.IsNullOrEmpty(strEnd) ? System.DateTime.Now : Convert.ToDateTime(strEnd);
                        //现促销开始时间
                        DateTime Prommstatr = Convert.ToDateTime(objPromHMaster.PromStartTime);
                        DateTime PromEnd = Convert.ToDateTime(objPromHMaster.PromEndTime);
                        itemAmt = DataParse.GetDecimal(objPromHMaster.FullAmount);
                        if (DateTime.Compare(Prommstatr, dtStr) <= 0 && DateTime.Compare(PromEnd, dtEnd) >= 0 ||
                               (DateTime.Compare(Prommstatr, dtStr) >= 0 && DateTime.Compare(Prommstatr, dtEnd) <= 0
                               || DateTime.Compare(PromEnd, dtStr) >= 0 && DateTime.Compare(PromEnd, dtEnd) <= 0))
                        {
                            if (cutCount == itemAmt)
                            {
                                DrasaRiaMessageBox.ShowMsg("不允许在同一时间内进行促销");
                                return false;
                            }
                        }
                    }
                    // The second scan queries by each row's code, including rows marked Deleted,
                    // and applies the same window and threshold test.
                    foreach (var objItem in objPromHMaster.lstPromItem)
                    {
                        DataSet dss = PromotionBLL.GetInstance().GetPromItem(objPromHMaster.PromType, objItem.ItemCode, Convert.ToDateTime(dtpPromStartDate.Value), Convert.ToDateTime(dtpPromEndDate.Value));
                        for (int j = 0; j < dss.Tables[0].Rows.Count && (dss.Tables[0].Rows.Count > 0); j++)
                        {
                            string strStr = dss.Tables[0].Rows[j]["PromStartTime"].ToString();
                            string strEnd = dss.Tables[0].Rows[j]["PromEndTime"].ToString();
                            cutCount = DataParse.GetDecimal(dss.Tables[0].Rows[j]["FullAmount"].ToString());
                            DateTime dtStr = string.IsNullOrEmpty(strStr) ? System.DateTime.Now : Convert.ToDateTime(strStr);
                            DateTime dtEnd = string.IsNullOrEmpty(strEnd) ? System.DateTime.Now : Convert.ToDateTime(strEnd);
                            //现促销开始时间
                            DateTime Prommstatr = Convert.ToDateTime(objPromHMaster.PromStartTime);
                            DateTime PromEnd = Convert.ToDateTime(objPromHMaster.PromEndTime);

                            itemAmt = DataParse.GetDecimal(objPromHMaster.FullAmount);
                            if (DateTime.Compare(Prommstatr, dtStr) <= 0 && DateTime.Compare(PromEnd, dtEnd) >= 0 ||
                                (DateTime.Compare(Prommstatr, dtStr) >= 0 && DateTime.Compare(Prommstatr, dtEnd) <= 0
                                || DateTime.Compare(PromEnd, dtStr) >= 0 && DateTime.Compare(PromEnd, dtEnd) <= 0))
                            {
                                if (cutCount == itemAmt)
                                {
                                    DrasaRiaMessageBox.ShowMsg("相同商品[" + objItem.ItemName + "]不允许在同一时间内进行促销");
                                    return false;
                                }
                            }
                        }

                    }
                    //满减 小时类别判断
                    if (rbnALL.Checked)
                    {
                        // The third scan, for the ALL scope, queries with an empty item code.
                        DataSet dstwo = PromotionBLL.GetInstance().GetPromItem(objPromHMaster.PromType, string.Empty, Convert.ToDateTime(dtpPromStartDate.Value), Convert.ToDateTime(dtpPromEndDate.Value));
                        for (int k = 0; k < dstwo.Tables[0].Rows.Count && (dstwo.Tables[0].Rows.Count > 0); k++)
                        {
                            string strStr = dstwo.Tables[0].Rows[k]["PromStartTime"].ToString();
                            string strEnd = dstwo.Tables[0].Rows[k]["PromEndTime"].ToString();
                            cutCount = DataParse.GetDecimal(dstwo.Tables[0].Rows[k]["FullAmount"].ToString());
                            DateTime dtStr = string.IsNullOrEmpty(strStr) ? System.DateTime.Now : Convert.ToDateTime(strStr);
                            DateTime dtEnd = string.IsNullOrEmpty(strEnd) ? System.DateTime.Now : Convert.ToDateTime(strEnd);
                            //现促销开始时间
                            DateTime Prommstatr = Convert.ToDateTime(objPromHMaster.PromStartTime);
                            DateTime PromEnd = Convert.ToDateTime(objPromHMaster.PromEndTime);

                            itemAmt = DataParse.GetDecimal(objPromHMaster.FullAmount);
                            if (DateTime.Compare(Prommstatr, dtStr) <= 0 && DateTime.Compare(PromEnd, dtEnd) >= 0 ||
                                (DateTime.Compare(Prommstatr, dtStr) >= 0 && DateTime.Compare(Prommstatr, dtEnd) <= 0
                                || DateTime.Compare(PromEnd, dtStr) >= 0 && DateTime.Compare(PromEnd, dtEnd) <= 0))
                            {
                                if (cutCount == itemAmt)
                                {
                                    DrasaRiaMessageBox.ShowMsg("相同商品不允许在同一时间内进行促销");
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or the time parsing blocks approval silently.
                return false;
            }
            return true;
        }
        //查询商品
        private void txtcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Without locate mode, Enter adds what was typed. In locate mode, Enter finds an
                // existing row by code, then by name, and opens its special price cell for
                // editing.
                if (!chblocation.Checked)
                {
                    search();
                }
                else
                {
                    string itemcode = txtcode.Text.Trim();
                    if (itemcode == null ||  string.IsNullOrEmpty(itemcode))                    
                        return;
                    // The index comes from lstPromItem, so it matches the grid row as long as no
                    // earlier row is in the Deleted state.
                    int rowIndex = objPromHMaster.lstPromItem.FindIndex(x => x.ItemCode == itemcode);
                    rowIndex = rowIndex < 0 ? objPromHMaster.lstPromItem.FindIndex(x => x.ItemName == itemcode) : rowIndex ;
                    if (dgvPromItem.Rows.Count > 0 && rowIndex >= 0)
                    {
                        // FullRowSelect highlights the found row. dgvPromItem_CellClick and
                        // chblocation_Click set RowHeaderSelect back.
                        dgvPromItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dgvPromItem.CurrentCell = dgvPromItem.Rows[rowIndex].Cells["ItemValue"];
                        dgvPromItem.BeginEdit(true);

                    }

                }
            }
        }
        public void search()
        {
            // For F the scope button decides what the code means. Brand and category lookups need
            // text, the ALL scope adds nothing, and item lookups go to Find as SKU even with an
            // empty box. Every other type looks up items.
            if (string.Compare(cmbPromType.SelectedValue.ToString(), "F", true) == 0)
            {
                if (rbnBrand.Checked)
                {
                    if (string.IsNullOrEmpty(txtcode.Text.Trim()))
                        return;
                    Find(EnumStatus.BRAND.ToString(), "品牌");
                }
                else if (rbnItemType.Checked)
                {
                    if (string.IsNullOrEmpty(txtcode.Text.Trim()))
                        return;
                    Find(EnumStatus.CATEGORY.ToString(), "类别");
                }
                else if (rbnALL.Checked)
                {
                }
                else if (rbnItem.Checked)
                {
                    Find(EnumStatus.SKU.ToString(), "商品");
                }
            }
            else
            {
                Find(EnumStatus.SKU.ToString(), "商品");
            }
        }
        public void Find(string strType, string strTxt)
        {
            DataSet dsItems = null;
            //按条码查找商品编码
            ItemMaster model = ItemBLL.getInstance().GetModelByMultiCode(txtcode.Text.Trim());
            // A code resolved from a barcode is used when there is one. Otherwise the raw text is
            // taken as the code.
            string strarameter = string.Empty;
            if (model != null)
            {
                strarameter = model.ItemCode;
            }
            else
            {
                strarameter = txtcode.Text.Trim();
            }
            // Rejects a code or name already present in lstPromItem, rows marked Deleted included,
            // and clears the box.
            if (objPromHMaster.lstPromItem != null && objPromHMaster.lstPromItem.Count > 0 && objPromHMaster.lstPromItem.Find(p => string.Compare(p.ItemCode, strarameter, true) == 0 ||
                string.Compare(p.ItemName, txtcode.Text, true) == 0) != null)
            {
                DrasaRiaMessageBox.ShowMsg("不允许添加重复" + strTxt + ":" + txtcode.Text ?? "");
                txtcode.Text = "";
                return;
            }
            if (string.Compare(EnumStatus.SKU.ToString(), strType, true) == 0)
            {
                //业务逻辑需求调整，只查询线上商品
                List<ItemMaster> itemUitlist = new List<ItemMaster>();

                // From up to 100000 matches, keeps only items with Status "0", IsSys other than 1
                // and IsEnjoyVIPPrice "1".
                itemUitlist = ItemManage.BLL.ItemBLL.getInstance().GetResultMoudle(strarameter, string.Empty, string.Empty, 100000, 1).Data.FindAll(p => p.Status == "0" && p.IsSys != 1 && (p.IsEnjoyVIPPrice ?? "").Equals("1"));

                if (itemUitlist == null || itemUitlist.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("没有搜索到该" + strTxt + ":" + txtcode.Text);
                    //没有查询到商品时要全选，不然按enter后需在输入条码前删除原文本
                    txtcode.SelectAll();
                    return;
                }
                // A single match is added directly, replacing any row with the same code. Several
                // matches open the item chooser through the option button instead.
                if (itemUitlist != null && itemUitlist.Count == 1)
                {
                    Add(itemUitlist, objPromHMaster.lstPromItem);
                    for (int i = 0; itemUitlist != null && i < itemUitlist.Count; i++)
                    {
                        ItemMaster itemMaster = itemUitlist[i];
                        //版本2.0调价没有会员价，改为零售价
                        SItemValue = cmbPromType.SelectedValue.ToString() == "S" ? itemMaster.RetailPrice : (cmbPromType.SelectedValue.ToString() == "C" ? itemMaster.RetailPrice : new decimal(100));
                        // Unlike btnOption_Click, this path does not apply the batch ratio: the
                        // special price starts at the full retail price for S and C, and at 100
                        // for the other types.
                        PromItemMaster itemOption = new PromItemMaster
                        {
                            ObjectState = DrasaRia.DataState.New,
                            ItemCode = itemMaster.ItemCode,
                            ItemValue = SItemValue,
                            ItemId = itemMaster.Id,
                            ItemType = strType,
                            ItemName = itemMaster.ItemName,
                            RetailPrice = DataParse.GetDecimal(itemMaster.RetailPrice),
                            VipPrice1 = DataParse.GetDecimal(itemMaster.VipPrice1),
                            PurchasePrice = itemMaster.PurchasePrice,
                            Id = Utils.GuidToStringID()
                        };
                        objPromHMaster.lstPromItem.Add(itemOption);
                    }
                }
                else if (itemUitlist != null && itemUitlist.Count > 1)
                {
                    btnOption.PerformClick();
                }
                BindData();
            }
            if (string.Compare(EnumStatus.BRAND.ToString(), strType, true) == 0 || string.Compare(EnumStatus.CATEGORY.ToString(), strType, true) == 0)
            {
                // Every brand or category among up to 100 matches for the code is added as a row.
                dsItems = ItemManage.BLL.PromHBLL.GetInstance().GetBrandOrCategoryList(string.Empty, strarameter, strType, 100, 1).Data;
                if (dsItems.Tables[0].Rows.Count <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("没有搜索到该" + strTxt + ":" + txtcode.Text);
                    //没有查询到商品时要全选，不然按enter后需在输入条码前删除原文本
                    txtcode.SelectAll();
                    return;
                }
                for (int i = 0; i < dsItems.Tables[0].Rows.Count && (dsItems.Tables[0].Rows.Count > 0); i++)
                {
                    PromItemMaster itemOption = new PromItemMaster
                    {
                        ObjectState = DrasaRia.DataState.New,
                        ItemCode = dsItems.Tables[0].Rows[i]["Code"].ToString(),
                        ItemId = dsItems.Tables[0].Rows[i]["Id"].ToString(),
                        ItemType = strType,
                        ItemName = dsItems.Tables[0].Rows[i]["RemarkName"].ToString(),
                        Id = Utils.GuidToStringID()
                    };
                    objPromHMaster.lstPromItem.Add(itemOption);
                }
                BindData();
            }
            // Cleared after any lookup that gets this far. The not-found paths select the text
            // instead, and the duplicate path has already cleared it.
            txtcode.Text = "";
        }
        //类型绑定
        public void BindromotionType()
        {
            // The type keys are S (special price), C (Nth-item price), F (full reduction) and D
            // (store-wide discount), matching their display texts.
            List<DictionaryEntry> promTypeItems = new List<DictionaryEntry>();
            promTypeItems.Add(new DictionaryEntry("S", "特价"));
            promTypeItems.Add(new DictionaryEntry("C", "第N件特价"));
            promTypeItems.Add(new DictionaryEntry("F", "满减"));
            promTypeItems.Add(new DictionaryEntry("D", "全场折扣"));
            // The handler is detached while binding, because until ValueMember is set,
            // SelectedValue returns the whole DictionaryEntry, which none of the handler's
            // comparisons would match.
            this.cmbPromType.SelectedValueChanged -= new System.EventHandler(this.cmbPromType_SelectedValueChanged);
            cmbPromType.DataSource = promTypeItems;
            cmbPromType.ValueMember = "key";
            cmbPromType.DisplayMember = "value";
            this.cmbPromType.SelectedValueChanged += new System.EventHandler(this.cmbPromType_SelectedValueChanged);
            cmbPromType.SelectedValue = "S";
            List<DictionaryEntry> fullTimesItems = new List<DictionaryEntry>();
            fullTimesItems.Add(new DictionaryEntry("0", "无限次"));
            fullTimesItems.Add(new DictionaryEntry("1", "仅一次"));
            comFullTimes.DataSource = fullTimesItems;
            comFullTimes.DisplayMember = "value";
            comFullTimes.ValueMember = "key";

        }
        //按钮选择
        private void cmbPromType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Resets the controls that only some types show, then sets up the form for the chosen
            // type. For D and F the grid is hidden only when the scope is ALL, so a narrower scope
            // keeps its grid visible.
            this.cbIsCustLapDisc.Visible = false;
            chblocation.Checked = false;
            chblocation.Visible = true;
            this.cblimitDisSameItem.Visible = false;
            string strPromType = string.Empty;
            //选择促销类型
            if (cmbPromType.SelectedValue != null)
            {
                strPromType = cmbPromType.SelectedValue.ToString();
            }
            if (string.Compare(strPromType, "S", true) == 0)
            {
                this.lbldiscount.Visible = true;
                this.txtDiscount.Visible = true;
                this.label1.Visible = true;
                // Forcing ALL raises rbnALL_CheckedChanged when ALL was not already checked, and
                // that handler empties lstPromItem.
                rbnALL.Checked = true;
                Stop(0);
                txtcode.EmptyTextTip = "请输入条码或扫条码";
                fullPromHeader.Visible = false;
                fulldgv.Visible = true;
                dgvPromItem.Columns[5].HeaderText = "特价";
            }
            else if (string.Compare(strPromType, "D", true) == 0)
            {
                if (rbnALL.Checked)
                {
                    fullPromHeader.Visible = true;
                    fulldgv.Visible = false;
                }

                this.label2.Visible = true;
                lblReduceAmount.Text = "折扣：";
                this.lbldiscount.Visible = false;
                this.txtDiscount.Visible = false;
                // D starts with a threshold of 0. InitData and btnOption_Click write the stored or
                // typed amount back after calling this handler.
                this.txtAmount.Text = "0";
                this.label1.Visible = false;
                this.lblnum.Visible = false;
                this.comFullTimes.Visible = false;
                this.cbIsCustLapDisc.Visible = true;
            }
            else if (string.Compare(strPromType, "F", true) == 0)
            {
                if (rbnALL.Checked)
                {
                    fullPromHeader.Visible = true;
                    fulldgv.Visible = false;
                }
                this.label2.Visible = false;
                this.lblnum.Visible = true;
                this.comFullTimes.Visible = true;
                this.lbldiscount.Visible = false;
                this.txtDiscount.Visible = false;
                this.label1.Visible = false;
                txtAmount.Text = string.Empty;
                // An empty combo text falls back to the text of the unlimited entry.
                if (this.comFullTimes.Text.Trim() == null || this.comFullTimes.Text.Trim() == "")
                {
                    this.comFullTimes.Text = "无限次";
                }
                lblReduceAmount.Text = "减金额：";
                // Locate mode is not offered for F.
                chblocation.Visible = false;

            }
            else if (string.Compare(strPromType, "C", true) == 0)
            {
                rbnALL.Checked = true;
                Stop(0);
                txtcode.EmptyTextTip = "请输入条码或扫条码";
                fullPromHeader.Visible = false;
                fulldgv.Visible = true;
                this.lbldiscount.Visible = false;
                this.txtDiscount.Visible = false;
                this.label1.Visible = false;

                this.cblimitDisSameItem.Visible = true;

            }

        }
        //商品范围
        private void rbnItem_CheckedChanged(object sender, EventArgs e)
        {
            // Switching scope reloads lstPromItem from storage for the current number and the SKU
            // scope, so rows added but not saved under the previous scope are dropped.
            if (rbnItem.Checked)
            {
                dgvPromItem.Rows.Clear();
                objPromHMaster.lstPromItem = PromItemBLL.GetInstance().PromItem(txtPromNo.Text.Trim(), EnumStatus.SKU.ToString());
                BindData();
                txtcode.EmptyTextTip = "请输入条码或扫条码";
                fulldgv.Visible = true;
                btnOption.Text = "选择商品";
                btnOption.Tag = 1;
                Stop(1);
                txtcode.Focus();
            }
        }
        //类别
        private void rbnItemType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnItemType.Checked)
            {
                fulldgv.Visible = false;
                dgvPromItem.Rows.Clear();
                objPromHMaster.lstPromItem = PromItemBLL.GetInstance().PromItem(txtPromNo.Text.Trim(), EnumStatus.CATEGORY.ToString());
                BindData();
                txtcode.EmptyTextTip = "请输入类别编码";
                fulldgv.Visible = true;
                btnOption.Text = "选择类别";
                btnOption.Tag = 2;
                Stop(2);
                txtcode.Focus();
            }
        }
        public void Stop(int Status)
        {
            // Case 0 restores the item columns and the item chooser. Case 1 hides the special
            // price for item-scoped reductions. Cases 2 and 3 relabel the code and name columns
            // and hide the three price columns.
            switch (Status)
            {
                case 0:
                    btnOption.Text = "选择商品";
                    btnOption.Tag = 1;
                    dgvPromItem.Columns[2].Visible = true;
                    dgvPromItem.Columns[3].Visible = true;
                    dgvPromItem.Columns[4].Visible = true;
                    dgvPromItem.Columns[5].Visible = true;
                    break;
                case 1:
                    dgvPromItem.Columns[1].HeaderText = "商品条码";
                    dgvPromItem.Columns[2].HeaderText = "商品名称";
                    dgvPromItem.Columns[5].Visible = false;
                    break;
                case 2:
                    dgvPromItem.Columns[1].HeaderText = "类别编码";
                    dgvPromItem.Columns[2].HeaderText = "类别名称";
                    dgvPromItem.Columns[3].Visible = false;
                    dgvPromItem.Columns[4].Visible = false;
                    dgvPromItem.Columns[5].Visible = false;
                    break;
                case 3:
                    dgvPromItem.Columns[1].HeaderText = "品牌编码";
                    dgvPromItem.Columns[2].HeaderText = "品牌名称";
                    dgvPromItem.Columns[3].Visible = false;
                    dgvPromItem.Columns[4].Visible = false;
                    dgvPromItem.Columns[5].Visible = false;
                    break;
            }
        }
        //品牌
        private void rbnBrand_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnBrand.Checked)
            {
                fulldgv.Visible = false;
                dgvPromItem.Rows.Clear();
                objPromHMaster.lstPromItem = PromItemBLL.GetInstance().PromItem(txtPromNo.Text.Trim(), EnumStatus.BRAND.ToString());
                BindData();
                txtcode.EmptyTextTip = "请输入品牌编码";
                fulldgv.Visible = true;
                btnOption.Text = "选择品牌";
                btnOption.Tag = 3;
                Stop(3);
                txtcode.Focus();

            }
        }
        //所有商品
        private void rbnALL_CheckedChanged(object sender, EventArgs e)
        {
            // This handler has no Checked test, so it runs both when ALL becomes checked and when
            // another scope takes over. Either way it hides the grid and empties the current item
            // list in place.
            fulldgv.Visible = false;
            dgvPromItem.Rows.Clear();
            objPromHMaster.lstPromItem.Clear();
            txtcode.EmptyTextTip = "请输入条码或扫条码";
        }
        //消费金额
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressAllow(e, txtAmount.Text.Trim());
        }
        //数据过滤
        private void KeyPressAllow(KeyPressEventArgs e, string strText)
        {
            //提取出输入字符
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //其他字符检查(允许删除健)
                if (e.KeyChar != 8 && e.KeyChar != '.') { e.Handled = true; }
            }
            // A dot is refused in an empty box. It is also refused when the text so far parses but
            // the text plus the dot does not: "1.5" followed by "." gives "1.5.", which fails, so
            // the second dot is blocked. Digits and backspace are never blocked, and the first
            // check has already blocked every other key.
            if (e.KeyChar == '.')
            {
                if (strText.Length <= 0)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    float intValue;
                    bool flagInt = false;
                    float floatVal;
                    //取当前textbox  的值取出数据   检查只有一个。
                    flagInt = float.TryParse(strText, out intValue);
                    //合并字符串  取出第一个数据
                    if (!float.TryParse(strText + e.KeyChar.ToString(), out floatVal))
                    {
                        if (flagInt)
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
        }
        //减金额
        private void txtReduceAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressAllow(e, txtReduceAmount.Text.Trim());
        }

        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            //特价比率
            try
            {
                // Runs on every change. Bad input shows a message and skips the recalculation.
                // Otherwise each grid row's special price becomes its retail price times the
                // ratio, with 100 used when the box is empty, so a ratio of 85 turns a 20.00
                // retail price into 17.00.
                if ((!string.IsNullOrEmpty(txtDiscount.Text.Trim())) && (!string.IsNullOrEmpty(txtDiscount.Text.Trim())))
                {
                    decimal disRate = new Decimal(0.00);
                    if ((!string.IsNullOrEmpty(txtDiscount.Text.Trim())) && !Decimal.TryParse(txtDiscount.Text.Trim(), out disRate) || disRate < 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("特价比率格式错误");
                        txtDiscount.Focus();
                        return;
                    }
                    // Uses the same 101 bound as Verify.
                    if (DataParse.GetDecimal(txtDiscount.Text) > 101)
                    {
                        DrasaRiaMessageBox.ShowMsg("特价比率必须大于等于0小于等于" + 100);
                        txtDiscount.Focus();
                        return;
                    }
                }
                decimal discountRate = string.IsNullOrEmpty(txtDiscount.Text.Trim()) ? 100 : DataParse.GetDecimal(txtDiscount.Text.Trim());
                discountRate = discountRate / 100;
                // Prices typed into the grid by hand are overwritten as well.
                for (int i = 0; i < dgvPromItem.Rows.Count; i++)
                {
                    dgvPromItem.Rows[i].Cells["ItemValue"].Value = DataParse.GetDecimal(dgvPromItem.Rows[i].Cells["RetailPrice"].Value) * discountRate;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtDiscount_Validated(object sender, EventArgs e)
        {

        }

        //特价比率 限制只能输入数字和.
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))//判断是否为控制键
                return;
            // The byte cast keeps only ASCII digits, since char.IsDigit also accepts other Unicode
            // digits such as full-width ones.
            if (char.IsDigit(e.KeyChar) && (byte)e.KeyChar == e.KeyChar)//再判断是否为数字
                return;
            // Split returns fewer than two parts only when the text has no dot yet.
            if (e.KeyChar == '.' && (txtDiscount.Text.Split('.').Length < 2))//判断是否为小数点，且txt中并不包含小数点
                return;
            e.Handled = true;//若不是上述情况，则取消响应
        }

        //复制促销
        private void btnCopy_Click(object sender, EventArgs e)
        {
            FrmPromCopy frmPromCopy = new FrmPromCopy();
            frmPromCopy.StartPosition = FormStartPosition.CenterParent;
            frmPromCopy.ShowDialog();
            if (frmPromCopy.DialogResult == DialogResult.OK)
            {
                string strCode = frmPromCopy.PromCode;
                if (!string.IsNullOrEmpty(strCode))
                {
                    // Fetches up to 100 plans matching the chosen code and loads each one in turn
                    // as a copy, so the form ends up showing the last one fetched.
                    ResultModel<List<PromHMaster>> promMaster = PromHBLL.GetInstance().GetResultMoudle(strCode, string.Empty, string.Empty, 100, 1);
                    if (promMaster != null && promMaster.Data.Count > 0)
                    {
                        List<PromHMaster> lstPromStore = promMaster.Data;
                        for (int i = 0; i < lstPromStore.Count; i++)
                        {
                            objPromHMaster = lstPromStore[i];
                            if (objPromHMaster != null)
                            {
                                objPromHMaster.ObjectState = DrasaRia.DataState.Old;
                            }
                            InitData("Copy");
                            // Set to New after InitData, as in the copy constructor, so that
                            // saving takes the creation path.
                            objPromHMaster.ObjectState = DrasaRia.DataState.New;
                        }
                    }
                }
            }
        }
        public bool ExChang(List<PromItemMaster> objPromItemList, List<PromItemMaster> OldobjPromItemList)
        {
            // Returns true when the rows are unchanged. For a plan that is not Old, it returns
            // true without comparing anything.
            if (objPromHMaster.ObjectState == DrasaRia.DataState.Old)
            {
                if (objPromItemList.Count != OldobjPromItemList.Count)
                {
                    return false;
                }
                // Compares the entries at the same position, matching special price and
                // ObjectState as text and ignoring case. The inner loop runs exactly once, with A
                // equal to i.
                for (int i = 0; i < objPromItemList.Count; i++)
                {
                    PromItemMaster aa = objPromItemList[i];
                    for (int A = i; A <= i; A++)
                    {
                        PromItemMaster bb = OldobjPromItemList[A];
                        if (string.Compare(aa.ItemValue.ToString(), bb.ItemValue.ToString(), true) == 0)
                        {
                            if (string.Compare(aa.ObjectState.ToString(), bb.ObjectState.ToString(), true) == 0)
                            {
                                continue;
                            }
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        public bool ExChangZhu(PromHMaster objPromHMaster)
        {
            // The state is read from the field and the values from the parameter, and
            // btnChick_Click passes the field itself. The method returns false at the first
            // difference between the controls and the loaded header.
            if (this.objPromHMaster.ObjectState == DrasaRia.DataState.Old)
            {  //促销名称
                string Name = txtPromName.Text.Trim();
                ///促销类型
                string PromType = cmbPromType.SelectedValue.ToString();
                //会员等级
                string VIPGrade = cmbvip.SelectedValue.ToString();

                DateTime dtStra = dtpPromStartDate.Value.Date;
                DateTime dtEnda = dtpPromEndDate.Value.Date;
                string dtpPromStartTimea = dtpPromStartTime.Value.ToString("HH:mm");
                String dtpPromEndTimea = dtpPromEndTime.Value.ToString("HH:mm");
                string Remar = txtRemark.Text.Trim();
                int chkNum = chkEFMon.Checked ? 1 : 0;
                int chkTue = chkEFTue.Checked ? 1 : 0;
                int chkWed = chkEFWed.Checked ? 1 : 0;
                int chkThu = chkEFThu.Checked ? 1 : 0;
                int chkFri = chkEFFri.Checked ? 1 : 0;
                int chkSat = chkEFSat.Checked ? 1 : 0;
                int chkSun = chkEFSun.Checked ? 1 : 0;

                //范围
                int SKU = rbnItem.Checked ? 1 : 0;
                int Brand = rbnBrand.Checked ? 1 : 0;
                int Cate = rbnItemType.Checked ? 1 : 0;
                int All = rbnALL.Checked ? 1 : 0;
                string reductItemType = objPromHMaster.ReductItemType;
                // The checked scope button must match the stored scope code.
                if (reductItemType == "ALL")
                {
                    if (All != 1)
                    {
                        return false;
                    }
                }
                if (reductItemType == "SKU")
                {
                    if (SKU != 1)
                    {
                        return false;
                    }
                }
                if (reductItemType == "CATEGORY")
                {
                    if (Cate != 1)
                    {
                        return false;
                    }
                }
                if (reductItemType == "BRAND")
                {
                    if (Brand != 1)
                    {
                        return false;
                    }
                }
                string Amount = txtAmount.Text.Trim();
                string ReductAmount = txtReduceAmount.Text.Trim();
                string ReductCou = "";
                // Amounts are compared as text, so different formats of the same number, such as
                // 100 and 100.00, count as a change.
                if (objPromHMaster.PromName == Name && objPromHMaster.PromType == PromType && objPromHMaster.PromGradeId == VIPGrade
                    && objPromHMaster.PromStartDate == dtStra && objPromHMaster.PromEndDate == dtEnda && objPromHMaster.PromStartTime == dtpPromStartTimea
                    && objPromHMaster.PromEndTime == dtpPromEndTimea && objPromHMaster.PromRemark == Remar && objPromHMaster.EFMon == chkNum && objPromHMaster.EFTue == chkTue &&
                    objPromHMaster.EFWed == chkWed && objPromHMaster.EFThu == chkThu && objPromHMaster.EFFri == chkFri && objPromHMaster.EFSat == chkSat && objPromHMaster.EFSun == chkSun &&
                    objPromHMaster.FullAmount.ToString() == Amount && objPromHMaster.ReduceAmount.ToString() == ReductAmount)
                {
                    // For S and C, the stored ReduceMultiple must print as an empty string. For F
                    // and D, it must equal the combo's parsed key.
                    if (PromType == "S" || PromType == "C")
                    {
                        ReductCou = "";
                        if (objPromHMaster.ReduceMultiple.ToString() != ReductCou)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        ReductCou = comFullTimes.SelectedValue.ToString();
                        int reduceMultiple = DataParse.GetInt(ReductCou);
                        if (objPromHMaster.ReduceMultiple != reduceMultiple)
                        {
                            return false;
                        }
                    }
                }
                else { return false; }
            }
            return true;
        }
        #region 错误处理

        private void dgvPromItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // With a handler attached, the grid does not show its default error dialog for cell
            // values it cannot convert.
            this.ImeMode = ImeMode.NoControl;
        }

        #endregion
        //回车指向查询商品
        private void dgvPromItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Focus moves back to the code box only when the typed character is 'r' and the
                // current cell is in edit mode. Exceptions, such as one from a missing current
                // cell, are swallowed.
                if (e.KeyChar == 'r')
                {
                    DataGridView dgv = sender as DataGridView;
                    if (dgv.CurrentCell.IsInEditMode)
                    {
                        this.txtcode.Focus();
                    }
                }
            }
            catch
            { }
        }

        private void chblocation_Click(object sender, EventArgs e)
        {
            this.dgvPromItem.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            // Locate mode only searches the existing rows, so the chooser button stays disabled
            // while it is on.
            if (chblocation.Checked)
            {
                btnOption.Enabled = false;
            }
            else
            {
                btnOption.Enabled = true;
                
            }
            this.txtcode.Focus();
        }

        public void MianPushItem()
        {
            // Runs on the background thread started after a save or an approval, and uploads the
            // header, item and store-link tables named here.
            List<string> lstTable = new List<string> { "POS_PromH", "POS_PromItem", "POS_PromStore" };

            DataSwap.GetInstance().UploadCustData(lstTable);
        }
    }
}
