/*
 * Drives the table-selection screen of the main cashier form: it lays one page of store tables
 * into a fixed grid of table controls, reacts to single and double clicks on them, and loads a
 * chosen table's header and pre-sale order from the local database. BindRightTable colours each
 * slot by table status and wires both click handlers. A click stores the table in the shared
 * TableParam, and a double click on an idle table opens it and can go straight into ordering. The
 * Load and Shown handlers build the layout, read INI and UI settings, compute the page size and
 * then load areas, tables and items, so the grid is bound only after nRightPageSize is known.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ManageUI;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.Properties;
using static DrasaRia.SysConfig;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DrasaRia.ResultModel;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// 绑定右侧桌位
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightTable(int nPageIndex)
        {
            // j counts the slots filled on this page, so the second loop knows where blank slots
            // begin; it stays 0 when no table list is loaded, which blanks the whole grid.
            int j = 0;
            if (SelectTableList != null)
            {
                //绑定门店台位数据
                List<DrasaRia.SysManage.Entity.StoreTable> lstRightTable = SelectTableList.FindAll(p => (p.lineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.lineNo <= nPageIndex * nRightPageSize));
                if (lstRightTable != null)
                {
                    j = lstRightTable.Count;
                }

                for (int i = 0; lstRightTable != null && i < lstRightTable.Count; i++)
                {
                    StoreTable st = lstRightTable[i];
                    // tablePanel must hold at least as many controls as the page has tables, or
                    // the indexer throws.
                    if ((tablePanel.Controls[i]) is UCXxTable)
                    {
                        UCXxTable ucRightAreaKey = (UCXxTable)(tablePanel.Controls[i]);
                        if (ucRightAreaKey != null)
                        {
                            // Statuses 0, 1, 2 and 5 differ only in back colour; a table with any
                            // other status gets no new data, colour or handlers here.
                            if (lstRightTable[i].status == 0)
                            {
                                //台位状态：0:空闲1开台 2.开销 （可根据实际情况添加更多状态,保持 tablestatus冗余)
                                ucRightAreaKey.SetDataSource(lstRightTable[i]);
                                ucRightAreaKey.picSelectImg.Visible = false;
                                ucRightAreaKey.BackColor = unSelectedColor;
                                ucRightAreaKey.ForeColor = fontColor;
                                //桌位选中
                                ucRightAreaKey.Selected -= ucXxTable_Selected;
                                ucRightAreaKey.Selected += ucXxTable_Selected;
                                ucRightAreaKey.DoubleSelected -= ucXxTable_DoubleSelected;
                                ucRightAreaKey.DoubleSelected += ucXxTable_DoubleSelected;
                            }
                            else if (lstRightTable[i].status == 1)
                            {
                                ucRightAreaKey.SetDataSource(lstRightTable[i]);
                                ucRightAreaKey.picSelectImg.Visible = false;
                                ucRightAreaKey.BackColor = openBillingColor;
                                ucRightAreaKey.ForeColor = fontColor;
                                ucRightAreaKey.Selected -= ucXxTable_Selected;
                                ucRightAreaKey.Selected += ucXxTable_Selected;
                                ucRightAreaKey.DoubleSelected -= ucXxTable_DoubleSelected;
                                ucRightAreaKey.DoubleSelected += ucXxTable_DoubleSelected;
                            }
                            else if (lstRightTable[i].status == 2)
                            {
                                ucRightAreaKey.SetDataSource(lstRightTable[i]);
                                ucRightAreaKey.picSelectImg.Visible = false;
                                ucRightAreaKey.BackColor = openOrderColor;
                                ucRightAreaKey.ForeColor = fontColor;
                                ucRightAreaKey.Selected -= ucXxTable_Selected;
                                ucRightAreaKey.Selected += ucXxTable_Selected;
                                ucRightAreaKey.DoubleSelected -= ucXxTable_DoubleSelected;
                                ucRightAreaKey.DoubleSelected += ucXxTable_DoubleSelected;
                            }
                            else if (lstRightTable[i].status == 5)
                            {
                                ucRightAreaKey.SetDataSource(lstRightTable[i]);
                                ucRightAreaKey.picSelectImg.Visible = false;
                                ucRightAreaKey.BackColor = openUnClearTableColor;
                                ucRightAreaKey.ForeColor = fontColor;
                                ucRightAreaKey.Selected -= ucXxTable_Selected;
                                ucRightAreaKey.Selected += ucXxTable_Selected;
                                ucRightAreaKey.DoubleSelected -= ucXxTable_DoubleSelected;
                                ucRightAreaKey.DoubleSelected += ucXxTable_DoubleSelected;
                            }
                        }
                    }
                }
            }

            //让没有的桌位为空
            for (int i = j; i < nRightPageSize; i++)
            {
                // Every slot from j up to the page size must exist in tablePanel for this loop to
                // run without an index error.
                if ((tablePanel.Controls[i]) is UCXxTable)
                {
                    UCXxTable ucRightAreaKey = (UCXxTable)(tablePanel.Controls[i]);
                    if (ucRightAreaKey != null)
                    {
                        ucRightAreaKey.picSelectImg.Visible = false;
                        ucRightAreaKey.BackColor = System.Drawing.Color.Transparent;
                        // Unhooking both handlers makes an empty slot ignore clicks, so a stale
                        // table from an earlier page cannot be selected there; its data source is
                        // left as it was.
                        ucRightAreaKey.Selected -= ucXxTable_Selected;
                        ucRightAreaKey.DoubleSelected -= ucXxTable_DoubleSelected;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on idle tables (status 0): it opens the table through FrmTableBilling, uploads
        /// the table state when online and then either stops or moves straight into ordering. It
        /// relies on ucXxTable_Selected having already filled TableParam, because a double click is
        /// read as a click as well.
        /// </summary>
        private void ucXxTable_DoubleSelected(object sender, SelectXxTableEventArgs e)
        {
            if (e.Sales.status == 0)
            {
                // In "BtnPos" mode tables cannot be opened, so the user is told to switch to
                // billing mode.
                if (this.JsMode == "BtnPos")
                {
                    DrasaRiaMessageBox.ShowMsg("如需操作桌台,请切换开单模式!");
                    return;
                }
                if (TableParam == null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(TableParam.TableId))
                {
                    DrasaRiaMessageBox.ShowMsg("请选中需要操作的桌台!");
                    return;
                }
                TableParam.Title = "开台";
                // TradeSVIsLocal is passed on to the billing form; the using block disposes the
                // dialog once it closes.
                using (FrmTableBilling billing = new FrmTableBilling(TableParam, CommonParam.GetInstance().TradeSVIsLocal))
                {
                    billing.StartPosition = FormStartPosition.CenterScreen;
                    billing.ShowDialog();
                    ///退出重新刷新桌位
                    if (billing.DialogResult == DialogResult.Yes)
                    {
                        RefreshTable();
                        // isHavePre is read from TableParam after the refresh: if the table
                        // already carries pre-sale detail lines, the prompt to go on ordering is
                        // skipped.
                        bool isHavePre = false;
                        if (this.TableParam != null && this.TableParam.apiStoreTable != null
                            && this.TableParam.apiStoreTable.preSaleshDto != null
                            && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null
                            && this.TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                        {
                            isHavePre = true;
                        }

                        if (SysConfig.IsNetworkOnline)
                        {
                            string strIsUpLoad = this.UploadStoreTable();
                            // The upload is logged only when the result is exactly the success
                            // text; any other result is not logged and does not stop the flow.
                            if (!string.IsNullOrEmpty(strIsUpLoad) && strIsUpLoad.Equals("上传成功"))
                            {
                                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},上传桌台成功", this.StaffName));
                            }
                        }

                        if (isHavePre)
                        {
                            return;
                        }

                        if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否继续点单?"), "提示") == DialogResult.No)
                        {
                            return;
                        }


                        // Prepares the order panel for a newly opened table: clock buttons hidden,
                        // gift button shown, the detail grid emptied and the table-action buttons
                        // hidden until items are added.
                        btnStartClock.Visible = false;
                        btnEndClock.Visible = false;
                        btnResetClock.Visible = false;
                        btnZengsong.Visible = true;
                        ShopSalesDetailList = null;
                        dgvTableDetailInfo.DataSource = null;
                        dgvTableDetailInfo.Refresh();
                        //默认开台时,按钮都不可点击
                        BtnOrder.Visible = false;
                        BtnBillingP.Visible = false;
                        BtnHzTable.Visible = false;
                        BtnMerger.Visible = false;
                        BtnClearTable.Visible = false;
                        // The pay button shows a zero total; with paySymbol "¥" the text reads "下单
                        // ¥0.00".
                        this.BtnPay.BtnText = string.Format("下单    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00M.ToString("N2"));

                        //开台
                        PlayOrder();
                    }
                }
            }
        }

        /// <summary>
        /// Handles a single click: first it offers to clear a table that has no local sale, then it
        /// marks the clicked control and copies the table into TableParam for the left-hand info
        /// panel.
        /// </summary>
        private void ucXxTable_Selected(object sender, SelectXxTableEventArgs e)
        {
            // A null event, table or table id ends the handler at once, so nothing below needs to
            // check e.Sales again.
            if (e != null && e.Sales != null && e.Sales.id != null)
            {
                // The clear offer appears only when no local pre-sale exists for the table and the
                // table belongs to this POS or to none; a table held by another POS skips the
                // offer and is selected as usual.
                if (!IsPresencePreSales(e.Sales.id)
                    && (e.Sales.POSId == SysConfig.POSId || string.IsNullOrEmpty(e.Sales.POSId)))
                {
                    // Answering No returns without selecting the table; Yes with a failed
                    // transaction falls through and selects it.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("本地不存在该桌台销售订单,是否清台?") == DialogResult.Yes)
                    {
                        // Both updates reset the table to idle with zero amount and empty fields,
                        // and ExecuteSqlTran runs them in one transaction, so the store table and
                        // its extension row cannot disagree.
                        List<DBSQLCommand> listcmd = new List<DBSQLCommand>();
                        var cmd = StoreTabelBLL.GetInstance().UpdateTabelStates(e.Sales.id, 0, Decimal.Zero, "", 0, "", "");
                        listcmd.Add(cmd);
                        var cmdTableExt = SysManage.BLL.TableExtBLL.GetInstance().BatchUpdateProTabelSalesIds(e.Sales.id, 0, "", 0);
                        listcmd.Add(cmdTableExt);
                        if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listcmd))
                        {
                            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("清台销售单id：{0}", e.Sales.id));
                            if (SysConfig.IsNetworkOnline)
                            {
                                string strIsUpLoad = this.UploadStoreTable();
                                if (!string.IsNullOrEmpty(strIsUpLoad) && strIsUpLoad.Equals("上传成功"))
                                {
                                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员：{0},清台销售单id:{1},上传桌台成功", this.StaffName, e.Sales.id));
                                }
                            }
                            RefreshTable();
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else
            {
                return;
            }

            // VerifyPayAmt is set on every selection that gets this far, before the change-table
            // check can still reject it.
            this.VerifyPayAmt = true;
            this.txtKeyWord.Focus();
            // In change-table mode the target must be idle; any other status is refused and the
            // current selection mark stays where it was.
            if (this.isChangeTable)
            {
                //换桌,只能选择空桌
                if (e.Sales.status != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("请选择空台换桌!");
                    return;
                }
            }

            //清除所有图片标志
            if (tablePanel != null)
            {
                // All selection marks are hidden first, so only the clicked control shows one.
                foreach (Control c in tablePanel.Controls)
                {
                    if (c is UCXxTable)
                    {
                        if ((c as UCXxTable).picSelectImg != null)
                            (c as UCXxTable).picSelectImg.Visible = false;
                    }
                }
            }

            // The direct cast throws if sender is not a UCXxTable; uTable is null only when sender
            // is null, which is when the left panel is cleared.
            UCXxTable uTable = (UCXxTable)sender;
            if (uTable != null)
            {
                uTable.picSelectImg.Visible = true;
            }
            if (uTable != null)
            {
                // TableParam is the state shared with the double-click handler and the info panel;
                // when it is null the mark is still shown but nothing is copied.
                if (TableParam != null)
                {
                    TableParam.AreaId = e.Sales.areaId;
                    TableParam.AreaCode = e.Sales.areaCode;
                    TableParam.AreaName = e.Sales.areaName;
                    TableParam.TableId = e.Sales.id;
                    TableParam.TableCode = e.Sales.tableCode;
                    TableParam.TableName = e.Sales.tableName;
                    TableParam.TableStatus = e.Sales.status;
                    // The customer and salesman chosen for the previous table are cleared so they
                    // do not carry over to the new one.
                    ClearCustSalesman();

                    //显示选择信息
                    RefreshSelectedTableInfo();
                }
            }
            else
            {
                //清空左边的桌台信息
                ClearLeftTableInfo();
            }
        }

        /// <summary>
        /// 获得台位显示信息
        /// </summary>
        /// <returns></returns>
        private APIStoreTable GetTableDetailByTId()
        {
            // Builds one table's full view: the store-table row, status fields from its extension
            // row, its pre-sale header and detail lines with category codes; the result is stored
            // in TableParam.apiStoreTable and returned. TableParam must not be null.
            string strWhere = "";

            if (!string.IsNullOrEmpty(TableParam.TableId))
            {
                // Single quotes are doubled before going into the SQL text, so an id such as A'1
                // becomes A''1 and stays inside the literal.
                strWhere = string.Format(" where a.id='{0}' ", TableParam.TableId.Replace("'", "''"));
            }
            else
            {
                // With no selected table id, the configured TableId is used, and a null config
                // value becomes an empty id.
                strWhere = string.Format(" where a.id='{0}' ", (SysConfig.GetInstance().TableId ?? "").Replace("'", "''"));
            }
            ///查询门店台位
            List<StoreTable> lstStoreTable = StoreTabelBLL.GetInstance().GetList(strWhere, 1000, 1);
            // Only the first matching row is used; when nothing matches the method returns null
            // and TableParam.apiStoreTable is left unchanged.
            if (lstStoreTable != null && lstStoreTable.Count > 0)
            {
                List<TableExt> tableExtList = SysManage.BLL.TableExtBLL.GetInstance().GetTableListById(lstStoreTable[0].id);
                if (tableExtList != null && tableExtList.Count > 0)
                {
                    TableExt tableExt = tableExtList[0];
                    //台位状态：0.空闲 1.已下单 2.后厨已过单 3.并台被并 4.已开台未下单 5.锁台未下单 6.并台主台 7.上一次经营未清台
                    lstStoreTable[0].status = tableExt.tableStatus;
                    lstStoreTable[0].PreSalesId = tableExt.storeSysCode;
                    lstStoreTable[0].realPersonNum = tableExt.personNum == null ? null : tableExt.personNum.GetValueOrDefault();
                    lstStoreTable[0].POSId = tableExt.printTime;
                }

                // A table with no PreSalesId searches with an empty id.
                string where = string.Format(" and Id='{0}'", (lstStoreTable[0].PreSalesId ?? "").Replace("'", "''"));
                List<PreSalesHMaster> lstPreSaleHList = PreSalesHBLL.GetInstance().GetList(where, 9999, 1);

                if (lstPreSaleHList != null && lstPreSaleHList.Count > 0)
                {
                    where = string.Format(" where SalesId='{0}'", (lstPreSaleHList[0].id ?? "").Replace("'", "''"));

                    lstPreSaleHList[0].posPreSalesdetailList = PreSalesDetailBLL.GetInstance()
                        .GetList(where, 9999, 1);


                    // Category codes are filled from the loaded item list by item id; a line whose
                    // item is not in the list keeps the category it had.
                    if (RightItemList != null && RightItemList.Count > 0 && lstPreSaleHList[0].posPreSalesdetailList != null
                        && lstPreSaleHList[0].posPreSalesdetailList.Count > 0)
                    {
                        for (int i = 0; i < lstPreSaleHList[0].posPreSalesdetailList.Count; i++)
                        {
                            string strItemId = lstPreSaleHList[0].posPreSalesdetailList[i].itemId;
                            ItemMaster itemMaster = RightItemList.FirstOrDefault(p => p.Id == strItemId);
                            if (itemMaster != null)
                            {
                                lstPreSaleHList[0].posPreSalesdetailList[i].categoryCode = itemMaster.CateCode;
                            }
                        }
                    }
                }

                //StoreTable->APIStoreTable
                string storetableJson = new JsonFile<StoreTable>().GetJsonString(lstStoreTable[0]);
                // The JSON round trip copies every property whose name matches from StoreTable to
                // APIStoreTable; a property missing from either type is dropped.
                JsonFile<APIStoreTable> apistoreTablejson = new JsonFile<APIStoreTable>();
                APIStoreTable apistoretable = apistoreTablejson.GetInstanceByStr(storetableJson);

                //PreSalesHMaster->APIPreSalesHMaster
                if (lstPreSaleHList != null && lstPreSaleHList.Count > 0)
                {
                    string presaleJson = new JsonFile<PreSalesHMaster>().GetJsonString(lstPreSaleHList[0]);
                    JsonFile<TableSalesHMaster> presalesJson = new JsonFile<TableSalesHMaster>();

                    // preSaleshDto is set only when a pre-sale header was found; otherwise it
                    // stays as the deserialized object left it.
                    apistoretable.preSaleshDto = presalesJson.GetInstanceByStr(presaleJson);
                }


                this.TableParam.apiStoreTable = apistoretable;

                return apistoretable;
            }
            return null;
        }


        /// <summary>
        /// 获得台位显示信息
        /// </summary>
        /// <returns></returns>
        private APIStoreTable GetTableByTId(string tableId)
        {
            // Does the same lookup as GetTableDetailByTId for an explicit id, without category
            // codes and without a fallback to the configured TableId; it also writes
            // TableParam.apiStoreTable, so TableParam must not be null.
            string strWhere = "";
            strWhere = string.Format(" where a.id='{0}' ", (tableId ?? "").Replace("'", "''"));

            ///查询门店台位
            List<StoreTable> lstStoreTable = StoreTabelBLL.GetInstance().GetList(strWhere, 1000, 1);
            if (lstStoreTable != null && lstStoreTable.Count > 0)
            {
                List<TableExt> tableExtList = SysManage.BLL.TableExtBLL.GetInstance().GetTableListById(lstStoreTable[0].id);
                if (tableExtList != null && tableExtList.Count > 0)
                {
                    TableExt tableExt = tableExtList[0];
                    //台位状态：0.空闲 1.已下单 2.后厨已过单 3.并台被并 4.已开台未下单 5.锁台未下单 6.并台主台 7.上一次经营未清台
                    lstStoreTable[0].status = tableExt.tableStatus;
                    lstStoreTable[0].PreSalesId = tableExt.storeSysCode;
                    lstStoreTable[0].realPersonNum = tableExt.personNum == null ? null : tableExt.personNum.GetValueOrDefault();
                    lstStoreTable[0].POSId = tableExt.printTime;
                }
                string where = string.Format(" and Id='{0}'", (lstStoreTable[0].PreSalesId ?? "").Replace("'", "''"));
                List<PreSalesHMaster> lstPreSaleHList = PreSalesHBLL.GetInstance().GetList(where, 9999, 1);

                if (lstPreSaleHList != null && lstPreSaleHList.Count > 0)
                {
                    where = string.Format(" where SalesId='{0}'", (lstPreSaleHList[0].id ?? "").Replace("'", "''"));

                    lstPreSaleHList[0].posPreSalesdetailList = PreSalesDetailBLL.GetInstance()
                        .GetList(where, 9999, 1);
                }

                //StoreTable->APIStoreTable
                string storetableJson = new JsonFile<StoreTable>().GetJsonString(lstStoreTable[0]);
                JsonFile<APIStoreTable> apistoreTablejson = new JsonFile<APIStoreTable>();
                APIStoreTable apistoretable = apistoreTablejson.GetInstanceByStr(storetableJson);

                //PreSalesHMaster->APIPreSalesHMaster
                if (lstPreSaleHList != null && lstPreSaleHList.Count > 0)
                {
                    string presaleJson = new JsonFile<PreSalesHMaster>().GetJsonString(lstPreSaleHList[0]);
                    JsonFile<TableSalesHMaster> presalesJson = new JsonFile<TableSalesHMaster>();

                    apistoretable.preSaleshDto = presalesJson.GetInstanceByStr(presaleJson);
                }

                TableParam.apiStoreTable = apistoretable;

                return apistoretable;
            }
            return null;
        }

        /// <summary>
        /// Blanks every label of the left-hand table panel and unbinds its detail grid; used at
        /// load time and when a click arrives with no control.
        /// </summary>
        private void ClearLeftTableInfo()
        {
            lblTableCode.Text = "";
            lblTableName.Text = "";
            lblTableCreatedTime.Text = "";
            lblTableTimespent.Text = "";
            lblTableQty.Text = "";
            lblTableAmt.Text = "";
            lblTableSalesman.Text = "";
            lblPersonNum.Text = "";
            this.lblRemark.Text = "";
            dgvTableDetailInfo.DataSource = null;
        }
        /// <summary>
        /// Runs once the form is first shown: starts the payment-method download in the background,
        /// loads settings and page sizes, then loads areas, tables and items, and finally sets the
        /// logo and the focus.
        /// </summary>
        private void FrmXxMain_Shown(object sender, EventArgs e)
        {
            //下载支付方式
            Thread thrd = new Thread(DownLoadPay) { IsBackground = true };
            // IsBackground lets the application exit without waiting for the download to finish.
            thrd.Start();

            this.formTimer.Start();
            string logo = @"Img/LogoImage/fshpxx_mainlogo.png";
            string path = Path.Combine(Application.StartupPath, logo);
            // Image.FromFile throws if the default logo file is missing under the startup folder.
            picLogo.BackgroundImage = System.Drawing.Image.FromFile(path);

            if (comDataDown == null)
            {
                comDataDown = new CommonFile.CommonDataDown();
                comDataDown.frmXxMainLocal = this;
            }

            // The 5-second reminder timer runs only when a store code is set and a user id is
            // known.
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    autoSalesRemindTimer.Enabled = true;
                    autoSalesRemindTimer.Tick += autoSalesRemindTimer_Tick;
                    autoSalesRemindTimer.Interval = 5000;
                }
            }

            TextBoxTool.SetWatermark(txtKeyWord, "桌台名称[F1]");
            UISettingMaster uiMaster = UISettingBLL.GetInstance().GetUIParamSetting();
            if (uiMaster != null)
            {
                TabelShowRow = uiMaster.UIXxTabelRowCount;
                TabelShowCloumns = uiMaster.UIXxTabelColumnCount;
                // The page size is rows times columns, e.g. 4 × 6 = 24 tables per page; it must be
                // set before LoadAreaTableInfo binds the grid.
                this.nRightPageSize = TabelShowRow * TabelShowCloumns;
            }

            VerLocation();
            if (DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Integer division moves the label 80 px plus half its text length, e.g. 30
                // characters shift it 95 px.
                lblVersionTile.Location = new Point(lblVersionTile.Location.X + 80 + lblVersionTile.Text.Length / 2, lblVersionTile.Location.Y);
            }
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                this.lblVersionTile.Enabled = SysConfig.GetInstance().G_uiConfig.IsHideYun ? false : true;
                this.BtnBack.Enabled = SysConfig.GetInstance().G_uiConfig.IsHideYun ? false : true;
            }

            string strStore = (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreName))
               ? string.Format("爱宝云收银-{0}", SysConfig.GetInstance().G_StoreInfo.StoreName) : "爱宝云收银";

            // The store label reads prefix-StoreName-POSId, or prefix-POSId when no store name is
            // known.
            this.lblStore.Text = string.Format("{0}-{1}", strStore, POSId);

            //启动获得促销活动信息
            SysConfig.GetInstance().RefreshPromotion();
            SysConfig.GetInstance().RefreshStoreDicItem();

            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                // The SPU cache is filled only when keyboard search is switched on ("1").
                SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
            }



            //获取并显示当前时间
            GetYunTime();

            //加载左桌位和右菜类
            LoadAreaTableInfo();


            //加载完左桌位和右菜类后赋值
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 1024)
            {
                this.lblZeroTable.Visible = false;
                this.label10.Visible = false;
                this.lblTwoTalbe.Visible = false;
                this.label13.Visible = false;
                this.lblOneTable.Visible = false;
                this.label11.Visible = false;
                this.label16.Visible = false;
                this.label15.Visible = false;
            }
            else
            {
                this.lblZeroTable.Visible = true;
                this.label10.Visible = true;
                this.lblTwoTalbe.Visible = true;
                this.label13.Visible = true;
                this.lblOneTable.Visible = true;
                this.label11.Visible = true;
                this.label16.Visible = true;
                this.label15.Visible = true;
            }

            string logoPath = GetStoreLogoImg();
            if (!string.IsNullOrEmpty(logoPath))
            {
                // A store logo, when one is found, replaces the default logo loaded above.
                picLogo.BackgroundImage = System.Drawing.Image.FromFile(logoPath);
            }

            //获取小票打印模式
            GetTimerule();
            this.txtKeyWord.Focus();
        }


        private void VerLocation()
        {
            // Label text is POS version, store version name, optional user id and staff code
            // joined with hyphens.
            lblVersionTile.Text = $"{DrasaRia.Common.Utils.GetPOSVersion()}-{DrasaRia.SysConfig.GetInstance().StoreVersionByName}";
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    lblVersionTile.Text += $"-{APICommonData.GetInstance().userId}";
                }
            }
            lblVersionTile.Text += $"-收银 {StaffCode}";
        }

        /// <summary>
        /// Builds the layout before the form is shown: the browser sits inside panelWebBrowser,
        /// which fills panelRight, and the table view starts visible with the browser hidden.
        /// </summary>
        private void FrmXxMain_Load(object sender, EventArgs e)
        {
            //清空桌台信息
            ClearLeftTableInfo();
            CommonSales.ChangeThemeStyle(null);
            panelWebBrowser.Controls.Add(BackBrowser);
            BackBrowser.Dock = DockStyle.Fill;
            BackBrowser.Margin = new Padding(0);

            this.panelRight.Controls.Add(panelWebBrowser);
            panelWebBrowser.Dock = DockStyle.Fill;
            panelWebBrowser.Margin = new Padding(0);
            SetPanelBeginToEnd(false, true);
            InitKeyBorard();           
            SetPicPrint(true);
        }

        /// <summary>
        /// Switches the right side between the web browser and the table layout; callers pass
        /// opposite values.
        /// </summary>
        private void SetPanelBeginToEnd(bool webVisible, bool tabVisible)
        {
            this.panelWebBrowser.Visible = webVisible;
            this.tableRight.Visible = tabVisible;
        }

        private void InitKeyBorard()
        {
            KeyBoard.BackColor = Color.Transparent;
            KeyBoard.Dock = DockStyle.Fill;
            KeyBoard.Margin = new Padding(3, 2, 3, 0);
            var isShowKeyBorard = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.ShowSearchKeyboard.ToString());
            // Only the exact text "true" turns the search keyboard on; an empty or any other value
            // leaves it off.
            IsShowSearchKeyboard = (string.IsNullOrEmpty(isShowKeyBorard) ? false : (isShowKeyBorard == "true" ? true : false));
            SetKeyBoardStyles();
        }

        /// <summary>
        /// 加载左侧和右侧菜类
        /// </summary>
        private void LoadAreaTableInfo()
        {
            //显示肤色菜单
            ShowItemList();
            //加载账单样式(外带、桌台样式)
            SetPosBill("BtnBill");
            //获取区域
            RightAreaList = GetAreaList();
            //获取门店桌台
            RightTableList = GetTableList("");
            //获得桌台对应销售表信息
            GetAllTableSalesList();
            //获得桌子和项目的对应列表
            SysConfig.GetInstance().lstTableItem = TableBLL.GetInstance().GetAllTableItemList();
            //计算分页总数量
            if (RightAreaList != null)
            {
                nAreaTTLPage = (int)(Math.Ceiling((RightAreaList.Count) * 1.0 / (nAreaPageSize)));
            }

            if (RightItemList == null || RightItemList.Count <= 0)
            {
                RightItemList = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
                SearchSelectCateItemList = RightItemList;
            }

            //顶部分类
            ShowAreaMenuList();

            //添加右菜类菜单
            AddRightItemMenu();

            //默认第一个分类
            FirstAreaClick();

        }

        private void SetKeyBoardStyles()
        {
            // Row 2 of tableRightMenu is 270 px high with the keyboard in it and 0 px without it,
            // so hiding the keyboard collapses the row.
            if (IsShowSearchKeyboard)
            {
                tableRightMenu.Controls.Add(this.KeyBoard, 0, 2);
                tableRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 270f);
            }
            else
            {
                tableRightMenu.Controls.Remove(this.KeyBoard);
                tableRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0f);
            }
        }
        private void KeyBoardClick(object sender, EventArgs e)
        {
            // The new state is written to the INI file so that InitKeyBorard restores it at the
            // next start.
            IsShowSearchKeyboard = !IsShowSearchKeyboard;
            string value = IsShowSearchKeyboard ? "true" : "false";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.ShowSearchKeyboard, value);
            SetKeyBoardStyles();
        }

        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyWord.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.txtKeyWord.Text = string.Empty;
            txtKeyWord.Focus();
        }

        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            // Does the same as KeyBoardClick, so collapsing from the keyboard itself is also
            // saved.
            IsShowSearchKeyboard = !IsShowSearchKeyboard;
            string value = IsShowSearchKeyboard ? "true" : "false";
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.ShowSearchKeyboard, value);
            SetKeyBoardStyles();
        }

        private void HiddenFrmKeyword()
        {
            // The keyword form is hidden only when it exists and is visible, so repeated calls do
            // nothing more.
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="isInit"></param>
        private void SetPicPrint(bool isInit)
        {
            // Shows the print on/off icon and, when isInit is false, asks the user to flip
            // printing. Only "1" counts as on for the question; the stored value is then reduced
            // to "0" (empty or "0") or "1" (anything else).
            var picStatus = INIFile.GetInstance().IniReadValue("POS", INIType.AllowPrint.ToString());
            bool picStatusBool = (picStatus == "1" ? true : false);
            picStatus = (string.IsNullOrEmpty(picStatus) || picStatus.Equals("0")) ? "0" : "1";
            var image = picStatus.Equals("0") ? ResourceMain.MsPrintClose : ResourceMain.MsPrintOpen;
            // At start-up the icon follows AllowPrint, while the INI value written back is the
            // reduced stored value.
            if (isInit)
            {
                image = AllowPrint ? ResourceMain.MsPrintOpen : ResourceMain.MsPrintClose;
            }
            else
            {
                //关闭
                if (picStatusBool)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                    {
                        picStatus = "0";
                        image = ResourceMain.MsPrintClose;
                    }
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                    {
                        picStatus = "1";
                        image = ResourceMain.MsPrintOpen;
                    }
                }

                SysConfig.GetInstance().SysINIData.IsNeedPrint = DataParse.GetInt(picStatus);
            }

            if (image != null)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.AllowPrint, picStatus);
                this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.PicPrint.BackgroundImage = image;
            }
        }
        /// <summary>
        /// 设置网络检察,并间隔1分钟轮循一次网络
        /// </summary>
        private void SetNetWorkMonitoring()
        {
            // Network polling runs only in the cloud version; the local version hides the network
            // icon.
            if (BaseForm.IsCloudVer(false))
            {
                //设置1分钟监听时时检察网络
                TimerNetWork.Interval = NetWrokInterval;
                //使计时器启动
                TimerNetWork.Enabled = true;
                TimerNetWork.Start();
            }
            else
            {
                this.PicNetWrok.Visible = false;
            }
        }

        private void TimerNetWorkElapsed(object sender, ElapsedEventArgs e)
        {
            // Any failed call, missing data or code other than "0" counts as offline and shows the
            // dropped-network icon.
            bool isOnline = false;
            ResultModel<ResultInfoData> resModel = null;

            //连通云通道
            resModel = HttpPostBLL.GetInvokInfo(DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange);

            if (resModel != null && resModel.IsSuccess
                && resModel.Data != null && resModel.Data.code.Equals("0"))
            {
                isOnline = true;
            }

            // BeginInvoke moves the icon change onto the UI thread, because the elapsed handler
            // may run on a worker thread.
            this.BeginInvoke(new Action(() =>
            {
                this.PicNetWrok.BackgroundImage = isOnline ? ResourceMain.NetWorkOnline : ResourceMain.NetWorkDrop;
            }));
        }
        
        /// <summary>
        /// 绑定右侧菜单
        /// </summary>
        private void ShowAreaMenuList()
        {
            //顶部分类
            tableFirstTopMenu = new TableLayoutPanel();

            tableFirstTopMenu.Name = "tableFirstTopMenu";
            tableFirstTopMenu.Dock = DockStyle.Fill;
            tableFirstTopMenu.Padding = new Padding(0);
            tableFirstTopMenu.Margin = new Padding(0);
            tableFirstArea.Controls.RemoveByKey("tableFirstTopMenu");
            tableFirstArea.Controls.Add(tableFirstTopMenu, 0, 0);

            //支持列数自定义
            if (DrasaRia.SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                // A configured column count above 1 replaces the current area page size; otherwise
                // the existing size is kept.
                nAreaPageSize = DrasaRia.SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
            }

            tableFirstTopMenu.ColumnCount = nAreaPageSize;
            for (int i = 0; i < nAreaPageSize; i++)
            {
                // Integer division gives each column the same share, e.g. 6 columns get
                // (100/6)*100 = 1600 each; because all are equal, the widths split evenly.
                tableFirstTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, (100 / nAreaPageSize) * 100));
            }

            tableFirstTopMenu.RowCount = 1;
            tableFirstTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));

            if (RightAreaList != null && RightAreaList.Count > 0)
            {
                // The page count is worked out again here with the page size that may have just
                // changed, e.g. 7 areas at 5 per page give 2 pages; the first page is bound only
                // when areas exist.
                nAreaTTLPage = (int)(Math.Ceiling((RightAreaList.Count) * 1.0 / (nAreaPageSize)));
                BindTopMenu(1);
            }
        }

    }
}
