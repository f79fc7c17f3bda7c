/*
 * Edits cloud stock-take plans: it creates and deletes plans, opens and submits count sheets, and
 * hides cost columns by staff and store permission. Creating a plan is a two-step flow.
 * btnOpenItem_Click fills txtItem and the lstTakeContent list, and btnSave_Click then reads
 * txtItem back and looks up each entry in that list. The fields stkItemId, stkItemName,
 * stkTypeExtend and stkId are shared across handlers and are passed on to the child forms. Each
 * remote call runs inside a modal FrmWaiting, and its result is captured by the delegate and
 * checked after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;
using System.Threading;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.TData;
using DrasaRia.CommonTool;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System.Drawing;


namespace DrasaRia.StockManageUI
{   /// <summary>
    /// 云盘点计划（新）结余
    /// </summary>
    public partial class FrmCloudTakeNew : BaseForm
    {
        /// <summary>
        /// 根据用户及当前门店权限判断列显示
        /// </summary>
        private void SetDisplayCloumn()
        {
            // The two flags record whether the 9000 (cost/profit) and 9001 (stkImageQty) codes
            // have been seen yet. Once a flag is set, later loop passes stop hiding that group of
            // columns.
            bool IsViewPricePur = false;
            bool IsViewstkImageQty = false;
            // With no code list, only a staff code other than "1001" hides both groups. Staff
            // "1001" keeps the columns in whatever state the form already had.
            if (!string.IsNullOrEmpty(CommonCommission))
            {
                string[] strCommonCommission = CommonCommission.Split(',');
                foreach (var item in strCommonCommission)
                {
                    // Each group is shown at most once, even if its code appears more than once in
                    // the list.
                    if (item == "9000" && !IsViewPricePur)
                    {
                        dgvStkResult.Columns["purchasePrice1"].Visible = true;
                        dgvStkResult.Columns["ProfitAmt"].Visible = true;
                        lblProfitAmt.Visible = true;
                        dgvSTKTakePlantails.Columns["PurchasePriceShow"].Visible = true;
                        dgvSTKTakePlantails.Columns["stkProftAmtDataGridViewTextBoxColumn"].Visible = true;
                        IsViewPricePur = true;
                    }
                    if (item == "9001" && !IsViewstkImageQty)
                    {
                        dgvStkResult.Columns["stkImageQty"].Visible = true;
                        lblstkImageQty.Visible = true;
                        dgvSTKTakePlantails.Columns["stkImageQtyDataGridViewTextBoxColumn"].Visible = true;

                        IsViewstkImageQty = true;
                    }
                    // This runs on every pass until 9000 is seen, so the result depends only on
                    // whether 9000 appears at all, not on its position. For "9001,9000": pass one
                    // shows stkImageQty and hides cost, and pass two shows cost, so both end up
                    // visible. lblStkAmt is only hidden here and never shown by the 9000 branch.
                    if (!IsViewPricePur)
                    {
                        dgvStkResult.Columns["purchasePrice1"].Visible = false;
                        dgvStkResult.Columns["ProfitAmt"].Visible = false;
                        lblProfitAmt.Visible = false;
                        lblStkAmt.Visible = false;
                        dgvSTKTakePlantails.Columns["PurchasePriceShow"].Visible = false;
                        dgvSTKTakePlantails.Columns["stkProftAmtDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!IsViewstkImageQty)
                    {
                        dgvStkResult.Columns["stkImageQty"].Visible = false;
                        lblstkImageQty.Visible = false;
                        dgvSTKTakePlantails.Columns["stkImageQtyDataGridViewTextBoxColumn"].Visible = false;
                    }
                }
            }
            else
            {
                // The empty-list case hides both the cost/profit group and the image-quantity
                // group together.
                if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
                {
                    dgvStkResult.Columns["purchasePrice1"].Visible = false;
                    dgvStkResult.Columns["ProfitAmt"].Visible = false;
                    lblProfitAmt.Visible = false;
                    dgvSTKTakePlantails.Columns["PurchasePriceShow"].Visible = false;
                    dgvSTKTakePlantails.Columns["stkProftAmtDataGridViewTextBoxColumn"].Visible = false;
                    dgvStkResult.Columns["stkImageQty"].Visible = false;
                    lblstkImageQty.Visible = false;
                    dgvSTKTakePlantails.Columns["stkImageQtyDataGridViewTextBoxColumn"].Visible = false;
                }
            }
            

            // For a store that includes the main store, substore permissions can still hide the
            // cost columns after the code list has shown them. This block can only hide columns,
            // never show them.
            if (SysConfig.GetInstance().G_StoreInfo!=null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (var item in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    // Each entry is split on ':' into a permission code and a flag, and the code
                    // reads both halves.
                    string[] strPermmgr = item.Split(':');
                    // The first 9000 entry whose flag is anything other than "1" hides cost,
                    // profit and the two extra labels. The method then returns, so later entries
                    // are not examined.
                    if (strPermmgr[0] == "9000" && strPermmgr[1]!="1")
                    {
                        dgvStkResult.Columns["purchasePrice1"].Visible = false;
                        dgvStkResult.Columns["ProfitAmt"].Visible = false;
                        lblProfitAmt.Visible = false;
                        lblStkAmt.Visible = false;
                        label26.Visible = false;
                        label27.Visible = false;
                        dgvSTKTakePlantails.Columns["PurchasePriceShow"].Visible = false;
                        dgvSTKTakePlantails.Columns["stkProftAmtDataGridViewTextBoxColumn"].Visible = false;
                        return;
                    }
                }
            }
        }
        private void FrmCloudTakeNew_Shown(object sender, EventArgs e)
        {
            // Order matters here. The plan-type list and plan data are loaded first. Page-change
            // handlers are attached before the column rules run, and the date filter defaults to
            // the last four months ending today before the final ShwnBaseCostTax call.
            InitForm();
            stkTypeBind();
            GetTakePlan();
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
            pagerControl2.OnPageChanged += pagerControl2_OnPageChanged;
            SetDisplayCloumn();
            dateSdate.Value= System.DateTime.Now.Date.AddMonths(-4);
            dateEdate.Value = System.DateTime.Now.Date;
            ShwnBaseCostTax();
        }

        /// <summary>
        /// 云盘点计划单新增
        /// </summary>
        private void btnPlanInsert_Click(object sender, EventArgs e)
        {
            //选择过门店并且登陆的会员不为空（显示了数据权限
            if (SysConfig.GetInstance().StoreSysCodeIsNull == false && !string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                //增加员工权限判断
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && IsCloudTakeAdd()==false)
                {
                    // The staff-permission check runs only when a store is selected, a cloud user
                    // id is present and the store has yunVersionData. Otherwise the new plan
                    // header is filled in without this check.
                    DrasaRiaMessageBox.ShowMsg("员工没有权限新增盘点计划单,请前往员工角色授权!");
                    return;
                }
            }
            // The plan number is "PL" followed by the current time, formatted with the pattern
            // shown down to milliseconds. It is generated on the client and not checked here for
            // uniqueness.
            txtStkNo.Text =  "PL" + System.DateTime.Now.ToString("yyMMddHHssmmfff");
            cmbStkType.Enabled = true;
            txtStoreName.Text = SysConfig.GetInstance().G_StoreInfo.StoreName;
            txtSTKDate.Text = Utils.CurrentDateToString;//默认时间
            txtCreated.Text = base.StaffName;
            txtRemark.Enabled = true;
            btnSave.Visible = true;
            btnPlanInsert.Visible = false;
        }
        
        /// <summary>
        /// 保存触发事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception in the save is only written to the API log. The user sees no message
            // for it, and the form stays as it was.
            try
            {
                posStktakeplan paln = new posStktakeplan();
                paln.id = Utils.GuidToStringID();
                paln.storeId = this.StoreId;
                paln.stkNo = txtStkNo.Text.Trim();
                paln.stkDate = txtSTKDate.Text;
                paln.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                paln.handlerBy = base.StaffName;
                paln.stkRemark = txtRemark.Text.Trim();
                // A new plan always starts with status "0" and isDelete "0". isLockStock is "1"
                // only when chbinstk is checked.
                paln.stkStatus = "0";
                paln.stkType = cmbStkType.SelectedValue.ToString();
                paln.isDelete = "0";
                paln.createdBy = base.StaffId;
                paln.createdByName = base.StaffName;
                paln.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                paln.createdTime = SysConfig.CurrentDateTimeString;
                paln.isLockStock = chbinstk.Checked ? "1" : "0";
                // Types "1", "2" and "3" select categories, brands and suppliers from txtItem.
                // btnOpenItem_Click writes each entry as "code(name)".
                if (string.Compare(paln.stkType, "1", true) == 0 ||
                    string.Compare(paln.stkType, "2", true) == 0 ||
                    string.Compare(paln.stkType, "3", true) == 0)
                {
                    string strIsNull = string.Empty;
                    switch (paln.stkType)
                    {
                        case "1":
                            strIsNull = "请选择需要盘点的类别";
                            break;
                        case "2":
                            strIsNull = "请选择需要盘点的品牌";
                            break;
                        case "3":
                            strIsNull = "请选择需要盘点的供应商";
                            break;
                    }
                    // An empty selection is rejected with the message chosen for the type, before
                    // any lookup is done.
                    if (string.IsNullOrEmpty(txtItem.Text.Trim()))
                    {
                        DrasaRiaMessageBox.ShowMsg(strIsNull);
                        return;
                    }
                    // The limit applies to the whole comma-joined text, not to the number of
                    // entries.
                    if (txtItem.Text.Trim().Length >2000)
                    {
                        DrasaRiaMessageBox.ShowMsg("选择的单品盘点内容过多");
                        return;
                    }
                    // Each entry must contain '('. The code before it is looked up in
                    // lstTakeContent, and entries with no match are skipped without a message.
                    string[] strItem = txtItem.Text.Trim().Split(new char[] { ',' });
                    string strContentCode = string.Empty;
                    string strContentName = string.Empty;
                    foreach (var item in strItem)
                    {
                        //获取括号中的编码(截取左括号前的编码）
                        string index = item.Substring(0, item.IndexOf('('));
                        List<CloudTakeContentMaster> lstTakeTemp = lstTakeContent.FindAll(p =>
                                                                                    p.CloudTakeContentCode == index);
                        if(lstTakeTemp!=null && lstTakeTemp.Count > 0)
                        {                                                                   
                            
                            // Prepending reverses the order. txtItem "B(y),A(x)" gives "y," and
                            // then "x,y,", which is trimmed to names "x,y". Because
                            // btnOpenItem_Click also prepends, this restores the order in which
                            // items were picked.
                            strContentName = lstTakeTemp[0].CloudTakeContentName + "," + strContentName;
                            // Type "1" stores content codes, while types "2" and "3" store content
                            // ids, in the same stkItemId field.
                            strContentCode = paln.stkType == "1" ? lstTakeTemp[0].CloudTakeContentCode + "," + strContentCode  
                                                       : lstTakeTemp[0].CloudTakeContentId + "," + strContentCode;//大类是编码，其它两个ID
                        }
                    }
                    // stkTypeExtend is updated only for types 1–3. For type 4 it keeps its
                    // previous value, which is later passed to FrmCloudTakeItem and
                    // FrmCloudTakeAdd.
                    stkTypeExtend = paln.stkType;
                    stkItemId = strContentCode.Trim(new char[] { ',' });
                    stkItemName = strContentName.Trim(new char[] { ',' });
                
                } else if (string.Compare(paln.stkType, "4", true) == 0)
                {
                    // Type "4" is a list of single items. Here txtItem holds plain item codes, as
                    // written by the type-4 branch of btnOpenItem_Click.
                    if (string.IsNullOrEmpty(txtItem.Text.Trim()))
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择需要盘点的商品");
                        return;
                    }
                    if (txtItem.Text.Trim().Length > 2000)
                    {
                        DrasaRiaMessageBox.ShowMsg("选择的单品盘点商品过多");
                        return;
                    }
                    // Codes are trimmed before lookup. Codes missing from lstTakeContent are
                    // dropped, so the saved ids and names can be fewer than the entries typed.
                    string[] strItem = txtItem.Text.Trim().Split(new char[] {','});
                    string strItemId = string.Empty;
                    string strItemName = string.Empty;
                    //从临时表里面获取明细
                    foreach (var item in strItem)
                    {
                        List<CloudTakeContentMaster> lstTakeTemp = lstTakeContent.FindAll(p =>
                                                                                     p.CloudTakeContentCode == item.Trim());
                        if (lstTakeTemp != null && lstTakeTemp.Count > 0)
                        {

                            strItemName = lstTakeTemp[0].CloudTakeContentName + "," + strItemName;
                            // For single items, the id (not the code) is stored, and names are
                            // built in the same prepend-then-trim way as above.
                            strItemId = lstTakeTemp[0].CloudTakeContentId + "," + strItemId ;

                        }
                    }
                    stkItemId = strItemId.Trim(new char[] { ',' });
                    stkItemName = strItemName.Trim(new char[] { ',' });
                }

                //增加一个查询方法，判断是否存在未审核的记录，存在则不能继续操作
                ResultModel<ReturnStkPan> existNoCheckResult = CloudTakeBLL.GetStktakeplan(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
                // Saving is blocked only when the query succeeds with code "0" and returns plan
                // data. A failed or null query lets the save go ahead.
                if (existNoCheckResult !=null && existNoCheckResult.Data != null && string.Compare(existNoCheckResult.Data.code, "0", true) == 0)
                {
                    if (existNoCheckResult.Data.data != null)
                    {
                        DrasaRiaMessageBox.ShowMsg("存在未审核的盘点计划单,不允许新增");
                        return;
                    }
                }
                // For a type outside 1–4, stkItemId and stkItemName are sent as they currently
                // stand in the form fields.
                paln.stkItemId = stkItemId;
                paln.stkItemName = stkItemName;
                ReturnGoodsTraffic result = new ReturnGoodsTraffic();
                // The API call runs inside FrmWaiting, and result is assigned through the closure.
                // If the call never completes, result stays the empty ReturnGoodsTraffic created
                // above and the failure branch runs.
                FrmWaiting fw = new FrmWaiting(delegate(object objYun, EventArgs args)
                {
                     result = CloudTakeBLL.addStktakeplanExend(paln).Data;
                }, 160, "正在提交盘点信息，请稍后...", false, true);
                fw.StartPosition = FormStartPosition.CenterScreen;
                fw.ShowDialog(this);
                // fw.Message is shown before the result is checked, so the user can see both a
                // waiting-form message and the save outcome.
                if (!string.IsNullOrEmpty(fw.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(fw.Message);
                }
                // The waiting form's two timers are disposed and cleared before the form itself.
                // The same teardown sequence follows every FrmWaiting in this file.
                fw._Timer.Dispose();
                fw._Timer = null;
                fw.timer1.Dispose();
                fw.timer1 = null;
                fw.Dispose();
                fw = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                #region 处理结果集(存储记录到本地用于后续操作,及提供打印）
                // Success means a result code of "0", compared ignoring case. Only then is stkNo
                // recorded.
                if (result != null && string.Compare(result.code, "0", true) == 0)
                {
                    stkNo = txtStkNo.Text.Trim();
                    DrasaRiaMessageBox.ShowMsg("盘点计划单[" + txtStkNo.Text + "]保存成功");
                    // Switching to the second tab raises tabControl1_Selected, which reloads that
                    // page according to its Tag.
                    tabControl1.SelectedTab = tabControl1.TabPages[1];
                }
                else
                {
                    // A null result or null msg gives an empty error description instead of
                    // throwing.
                    string strMessage = result != null && result.msg != null ? result.msg : string.Empty;
                    DrasaRiaMessageBox.ShowMsg("盘点计划单[" + txtStkNo.Text + "]保存失败,错误描述:" + strMessage);
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI("调用云端API编辑盘点计划接口失败,错误码:" + ex.ToString());
            }
        }

        /// <summary>
        ///删除已有记录
        /// </summary>
        private void btnStkPanDel_Click(object sender, EventArgs e)
        {
            // Unlike creating a plan, deleting always checks staff permission first, whatever the
            // store or login state.
            if (IsCloudTakedelete() == false)//增加员工权限判断
            {
                DrasaRiaMessageBox.ShowMsg("员工没有权限删除盘点计划单,请前往员工角色授权!");
                return;
            }

            // The confirmation warns that count sheets belonging to this plan are deleted with it.
            // Nothing happens unless the user answers Yes.
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认删除盘点计划单[" + txtStkNo.Text.Trim() + "],注意:与该相关的盘点单也将被删除", "确认") == DialogResult.Yes)//提示
            {//直接本地删除改为调用云端服务器数据后,需要同时删除本地缓存记录
                #region API调用
                try
                {
                    ReturnGoodsTraffic result = new ReturnGoodsTraffic();
                    FrmWaiting fw = new FrmWaiting(delegate(object objYun, EventArgs args)
                    {
                        // Deletion is by the shared stkId field, not by the number shown in
                        // txtStkNo, so stkId must refer to the plan on screen.
                        result = CloudTakeBLL.DelteStktakeplan(stkId).Data;
                    }, 60, "正在删除盘点计划数据信息，请稍后...", false, true);
                    fw.StartPosition = FormStartPosition.CenterScreen;
                    fw.ShowDialog(this);
                    if (!string.IsNullOrEmpty(fw.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(fw.Message);
                    }
                    fw._Timer.Dispose();
                    fw._Timer = null;
                    fw.timer1.Dispose();
                    fw.timer1 = null;
                    fw.Dispose();
                    fw = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);

                    #region 处理结果
                    // Only a code of "0" counts as success. That branch also clears the local plan
                    // state through emptyStkPan.
                    if (result != null && string.Compare(result.code, "0", true) == 0)
                    {
                        //提示信息
                        DrasaRiaMessageBox.ShowMsg("删除盘点计划单[" + txtStkNo.Text + "]成功");
                        Log.SaveLogByAPI("调用云端API删除计划单信息接口成功,盘点计划单号:" + txtStkNo.Text);
                        //删除成功后需要同时清除本地缓存的计划单记录
                        emptyStkPan();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("删除盘点计划单[" + txtStkNo.Text + "]失败,错误描述:" + result.msg ?? "");
                        Log.SaveLogByAPI("调用云端API删除计划单信息接口失败,错误码:" + result.msg);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // An exception during the call or the teardown shows a generic failure and
                    // logs the full exception text.
                    DrasaRiaMessageBox.ShowMsg("删除盘点计划单[" + txtStkNo.Text + "]失败");
                    Log.SaveLogByAPI("调用云端API删除盘点计划接口失败,错误码:" + ex.ToString());
                }

                #endregion
            }
        }

        private void cmbStkType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Changing the type always clears the text selection, because entries in txtItem have
            // a different format per type. lstTakeContent itself is not cleared here.
            txtItem.Text = string.Empty;
            // The content-picking buttons are shown for any non-empty type other than "0". This
            // handler only ever shows them.
            if (cmbStkType.SelectedValue != null && !string.IsNullOrEmpty(cmbStkType.SelectedValue.ToString()) 
                && cmbStkType.SelectedValue.ToString() != "0")
            {       
               btnOpenItem.Visible = true;
               btnDelete.Visible = true;
            }
            // A null selection leaves the type-dependent controls as they were.
            if (cmbStkType.SelectedValue != null)
                EnabledStkType(cmbStkType.SelectedValue.ToString());
        }
       
        /// <summary>
        /// 按单品选择商品
        /// </summary>
        private void btnOpenItem_Click(object sender, EventArgs e)
        {
            // Type "4" picks single items through FrmCloudTakeItem. All other types pick category,
            // brand or supplier content through FrmCloudTakeContent.
            if (cmbStkType.SelectedValue != null && cmbStkType.SelectedValue.ToString() == "4")
            {
                //清空之前的数据
                lstTakeContent.Clear();
                // The list and text are cleared before the dialog opens. If the dialog is
                // cancelled, the selection stays empty.
                string selCode = string.Empty;
                txtItem.Text = string.Empty;
                // The current stkItemId and stkTypeExtend are passed to the item picker, so it can
                // start from the previous saved state.
                using (FrmCloudTakeItem f = new FrmCloudTakeItem(string.Empty, stkItemId, false, null, this,false,stkTypeExtend))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        foreach (var item in f.ReturnItemList)
                        {
                            //放入缓存用于查询时取得名称
                            CloudTakeContentMaster itemTemp = new CloudTakeContentMaster();
                            itemTemp.CloudTakeContentId = item.Id;
                            itemTemp.CloudTakeContentCode = item.ItemCode.Trim();
                            itemTemp.CloudTakeContentName = item.ItemName;
                            // Duplicates are dropped by item code. The stored code is trimmed, but
                            // the comparison uses the untrimmed ItemCode.
                            List<CloudTakeContentMaster> lstItemOrCodeExists = lstTakeContent.FindAll(p =>
                                                                                           p.CloudTakeContentCode == item.ItemCode);
                            if (lstItemOrCodeExists == null || lstItemOrCodeExists.Count <= 0)
                            {
                                lstTakeContent.Add(itemTemp);
                                selCode = item.ItemCode.Trim() + "," + selCode.Trim();
                            }
                        }

                    }                   
                    // selCode holds plain codes in reverse pick order, which is the format
                    // btnSave_Click expects for type 4.
                    txtItem.Text = selCode.Trim(new char[]{','});
                }
              
            }
            else
            {
                #region 放弃原写法，放入子窗体
                string selCode = string.Empty;
                // The content picker receives the current lstTakeContent, so earlier choices can
                // be pre-selected. On cancel, both the list and txtItem are left unchanged.
                using (FrmCloudTakeContent f = new FrmCloudTakeContent(cmbStkType.SelectedValue.ToString(),lstTakeContent))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        // On OK the cache is rebuilt only from what the picker returned,
                        // de-duplicated by content code.
                        lstTakeContent.Clear();//重新获取
                        foreach (var takeContent in f.selectLstTake)
                        {
                            CloudTakeContentMaster itemTemp = new CloudTakeContentMaster();
                            itemTemp = takeContent;

                            List<CloudTakeContentMaster> lstExits = lstTakeContent.FindAll(p =>
                                                                                           p.CloudTakeContentCode == takeContent.CloudTakeContentCode);
                            if (lstExits == null || lstExits.Count <= 0)
                            {
                                lstTakeContent.Add(itemTemp);
                                // Entries are written as "code(name)". btnSave_Click takes the
                                // code back from the text before '(' and looks it up in this list.
                                selCode = string.Format("{0}({1})", takeContent.CloudTakeContentCode, takeContent.CloudTakeContentName) + "," + selCode;
                            }
                        }
                        txtItem.Text = selCode.Trim(new char[] { ',' });
                    }
                  
                }
                #endregion
            }
        }

        /// <summary>
        /// Each tab is identified by its Tag value: "1" for plans, "2" for count sheets and "3" for
        /// results. Selecting a tab always reloads its data.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            //计划单
            if (e.TabPage.Tag.ToString() == "1")
            {
                stkTypeBind();//此处绑定时需要先清空
                GetTakePlan();
            }
            else if (e.TabPage.Tag.ToString() == "2")//盘点单
            {
                GetStkSheetH();
                txtTakeNo.Focus();
            }
                //结果表
            else if (e.TabPage.Tag.ToString() == "3")
            {
                // The results pager is reset to 20 rows each time the results tab is selected, and
                // the list is reloaded with an empty filter.
                pagerControl2.PageSize = 20;
                StkResultBindExcend(string.Empty);
                txtItemCode.Focus();
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            #region 判断用户账号是否失效

            // A false result from GetTakePlanExtend stops the add, and no form is opened.
            bool bOpers = GetTakePlanExtend();
            if (!bOpers)
                return;
            #endregion
            // A new count sheet is opened against the current plan state held in stkItemId, bItem,
            // stkId and stkTypeExtend.
            using (FrmCloudTakeAdd frm = new FrmCloudTakeAdd(stkItemId,bItem, stkId,null,stkTypeExtend))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Location = new Point(0, 0);
                frm.TopMost = true;
                // The chained assignment first sets both values to the screen width, then
                // overwrites height with the screen height. The result is a borderless window
                // sized to the primary screen at the origin.
                int width, height; width = height = Screen.PrimaryScreen.Bounds.Width; height = Screen.PrimaryScreen.Bounds.Height;
                frm.Size = new Size(width, height);
                frm.Activate();
                frm.ShowDialog();
                // Only an OK result clears the sheet-number and text filters and reloads the sheet
                // list.
                if (frm.DialogResult == DialogResult.OK)
                {
                    txtTakeNo.Text = string.Empty;
                    txtstrText.Text = string.Empty;
                    GetStkSheetH();
                }
            }


        }

        private void dgvStkSheetH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            #region "编辑"
            // Clicks are routed by the clicked column's DataPropertyName: "Operation" edits,
            // "submit" submits and "print" prints. A row index of -1 is the header row.
            if (e.RowIndex != -1 && string.Compare(dgvStkSheetH.Columns[e.ColumnIndex].DataPropertyName, "Operation", true) == 0)
            {
                // The row index is used directly as an index into the bound list, so the grid rows
                // must stay in list order.
                var lst = (List<ReturnStkSheetHDetil>)dgvStkSheetH.DataSource;
                if (lst != null && lst.Count > 0)
                {
                    ReturnStkSheetHDetil objHDetil = lst[e.RowIndex];
                    if (objHDetil != null)
                    {
                        // When both the plan and the sheet have status "0", another device may
                        // still be counting. The user must confirm before editing.
                        if (string.Compare(objHDetil.stkstatus, "0", true) == 0 &&
                            string.Compare(objHDetil.stkSheethStatus, "0", true) == 0)//0未提交1提交0保存
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("请先确认盘点单[{0}],是否正被其它终端设备盘点中,如果强行编辑有可能导致数据不实时或被覆盖,是否继续编辑", objHDetil.stkSheetNo), "确认") != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        // The edit form gets the selected sheet plus the same plan state as a new
                        // sheet, shown full screen. An OK result reloads the list.
                        Form frm = new FrmCloudTakeAdd(objHDetil, stkItemId, bItem, stkId,stkTypeExtend);

                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.FormBorderStyle = FormBorderStyle.None;
                        frm.Location = new Point(0, 0);
                        int width, height; width = height = Screen.PrimaryScreen.Bounds.Width; height = Screen.PrimaryScreen.Bounds.Height;
                        frm.Size = new Size(width, height);
                        frm.Activate();
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            GetStkSheetH();
                        }
                    }
                }
            }
            #endregion 

            #region "提交"
            if (e.RowIndex != -1 && string.Compare(dgvStkSheetH.Columns[e.ColumnIndex].DataPropertyName, "submit", true) == 0)
            {
                var lst = (List<ReturnStkSheetHDetil>)dgvStkSheetH.DataSource;
                if (lst != null && lst.Count > 0)
                {
                    ReturnStkSheetHDetil objHDetil = lst[e.RowIndex];

                    if (objHDetil != null)
                    {
                        // The same confirmation as for editing applies to open sheets.
                        if (string.Compare(objHDetil.stkstatus, "0", true) == 0 &&
                            string.Compare(objHDetil.stkSheethStatus, "0", true) == 0)//0未提交1提交0保存
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("请先确认盘点单[{0}],是否正被其它终端设备盘点中,如果强行提交有可能导致数据不实时,是否继续提交", objHDetil.stkSheetNo), "确认") != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        else if (objHDetil != null)
                        {
                            // Other states are checked here: a sheet already at status "1" under a
                            // plan with status "0" or "1" is refused as needing no submit. Any
                            // remaining state is submitted without asking.
                            if (string.Compare(objHDetil.stkstatus, "0", true) == 0 || string.Compare(objHDetil.stkstatus, "1", true) == 0)
                            {
                                if (string.Compare(objHDetil.stkSheethStatus, "1", true) == 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("盘点单[{0}],无需提交", objHDetil.stkSheetNo));
                                    return;
                                }
                            }

                        }

                        // Submitting sets only the sheet status to "1" for this plan and store,
                        // then reloads the list to show the change.
                        doUpdateStatusMaster objUpdate = new doUpdateStatusMaster();
                        objUpdate.stkId = objHDetil.stkId;
                        objUpdate.stkSheethId = objHDetil.id;
                        objUpdate.stkSheethStatus = "1";
                        objUpdate.storeId = StoreId;
                        doUpdateStatus(objUpdate);
                        GetStkSheetH();
                    }
                }
            }
            #endregion 

            #region 打印
            //打印
            if (e.RowIndex != -1 && string.Compare(dgvStkSheetH.Columns[e.ColumnIndex].DataPropertyName, "print", true) == 0)
            {
                // The print header takes the sheet number and counting staff from the clicked row.
                // The detail lines are then fetched by the sheet id.
                ReturnStkSheetHPrint objPrint = new ReturnStkSheetHPrint();
                var lst = (List<ReturnStkSheetHDetil>)dgvStkSheetH.DataSource;
                if (lst != null && lst.Count > 0)
                {
                    ReturnStkSheetHDetil objDetails = lst[e.RowIndex];
                    objPrint.stkSheetNo = objDetails.stkSheetNo;//盘点单号
                    objPrint.stkStaffName = objDetails.stkStaffName;//盘点人
                    //获取当前盘点单ID对应的盘点单信息
                    ReturnStkSheetDetail result = new ReturnStkSheetDetail();
                    FrmWaiting fw = new FrmWaiting(delegate(object objYun, EventArgs args)
                    {
                        result = CloudTakeBLL.GetStkSheetDetail(objDetails.id).Data;
                    }, 160, "正在获取区域明细数据信息，请稍后...", false, true);
                    fw.StartPosition = FormStartPosition.CenterScreen;
                    fw.ShowDialog(this);
                    if (!string.IsNullOrEmpty(fw.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(fw.Message);
                    }
                    fw._Timer.Dispose();
                    fw._Timer = null;
                    fw.timer1.Dispose();
                    fw.timer1 = null;
                    fw.Dispose();
                    fw = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    #region
                    // Print lines are built only when the call returns code "0" and at least one
                    // detail line.
                    if (result != null && string.Compare(result.code, "0", true) == 0)
                    {
                        if (result.data != null && result.data.Count > 0)
                        {
                            List<PrintStkSheetDetail> lstDetail = new List<PrintStkSheetDetail>();
                            foreach (var detail in result.data)
                            {
                                PrintStkSheetDetail printD = new PrintStkSheetDetail();
                                printD.itemName = detail.itemName;
                                printD.itemCode = detail.itemCode;
                                printD.unitName = detail.unitName;
                                printD.thisQty = detail.itemQty;
                                printD.countQty = detail.countQty;
                                // The difference is counted minus book quantity. A count of 12
                                // against a book quantity of 10 gives "2", and a count of 8 gives
                                // "-2".
                                printD.profitQty = (DataParse.GetDecimal(detail.countQty) - DataParse.GetDecimal(detail.itemQty)).ToString();
                                lstDetail.Add(printD);
                            }
                            objPrint.printStkSheetDetail = lstDetail;
                            // The print form is constructed with the assembled model and disposed
                            // when the using block ends.
                            using (FrmCommonPrint frm = new FrmCommonPrint(objPrint, false))
                            {
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion
        }
    }
}
