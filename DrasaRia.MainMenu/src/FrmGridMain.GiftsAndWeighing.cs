/*
 * Handles several cashier-screen actions on the sales form. It can reprint the current receipt,
 * open the cash-drawer dialog, turn all or part of the selected sales line into a free gift, load
 * suspended sales from .bat files, fetch the earliest batch number for an item, print labels for
 * weighed items, and recolour discounted rows. A parameter-refresh event re-attaches the
 * electronic-scale reader and re-applies grid column visibility. The scale callback TakeWeight
 * runs on the reader's side and is marshalled onto the UI thread, where it keeps the last three
 * readings. Several methods share the SysConfig singleton and the grid's bound list of
 * SalesDetailMaster rows, so they expect to run after the form's bindings exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using Newtonsoft.Json.Linq;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售界面
    /// </summary>
    public partial class FrmGridMain : BaseForm
    {
        /// <summary>
        /// 重印
        /// </summary>
        private void btnSalesInvoice()
        {
            HiddenFrmKeyword();
            // The permission check comes before the voice prompt and the confirmation, so a staff
            // member without the reprint right hears nothing and is stopped at once.
            if (SysConfig.GetInstance().G_LoginStaff.ReprintTicket == false)
            {
                DrasaRiaMessageBox.ShowMsg("您没有重印小票权限.");
                return;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ReprintSalesdocVoice();
            }

            // strAmtId holds the id of the current sale; when it is empty nothing is printed and
            // only the focus is returned to the keyword box.
            if (!string.IsNullOrEmpty(strAmtId))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否重印当前销售单据?", "重印提示") == DialogResult.No)
                {
                    return;
                }

                // homeReprint is raised only for the duration of the print call, so the print code
                // sees it set only while this reprint runs and cleared afterwards.
                SysConfig.GetInstance().homeReprint = true;
                CommonBasePrint.PrintSalesById(strAmtId, SalesStatus);
                SysConfig.GetInstance().homeReprint = false;
            }

            txtKeyword.Focus();
        }
        /// <summary>
        /// 钱箱操作
        /// </summary>
        private void CashInOut()
        {
            // The cash-in/out dialog is modal, gets the form's on-screen keyboard, and is disposed
            // by the using block once it closes.
            using (FrmIncomeOut frm = new FrmIncomeOut(frmKeyborad))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 商品赠送
        /// </summary>
        private void ZengSong()
        {
            HiddenFrmKeyword();


            // Focus goes back to the keyword box before any check, so every early return below
            // still leaves the input box focused.
            txtKeyword.Focus();
            // SalesMode false is the return mode; gifting is refused there with a message.
            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }
            // The binding source's data is cast directly to the list type; a null list or no
            // selected row ends the method silently.
            var bindlist = (List<SalesDetailMaster>)bsSalesDetail.DataSource;
            if (bindlist == null)
            {
                return;
            }
            if (dgvSales.SelectedRows.Count <= 0)
            {
                return;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ZengsongVoice();
            }
            /////当班导购员进入收银系统之后，按赠送按钮之后，需要输入密码后才能进行赠送业务
            if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode != "1001" && !SysConfig.GetInstance().G_LoginStaff.MainGive)
            {
                if (!GetStaffRule(Authorize.Give, this.StaffCode))
                {
                    txtKeyword.Focus();
                    return;
                }
            }


            // The selected grid row's index is used straight as the index into the bound list, so
            // grid rows must stay in the same order as the list.
            int selectIndex = dgvSales.SelectedRows[0].Index;
            SalesDetailMaster saleMaster = bindlist[selectIndex];
            // A line that is already free goods is left as it is.
            if (saleMaster.FreeGoods)
            {
                return;
            }

            List<ItemMaster> listItem = ItemBLL.getInstance().GetItems(saleMaster.ItemId);
            // An item may be gifted only when its IsFree is "1"; if GetItems returns null this
            // check is skipped and gifting goes ahead.
            if (listItem != null && listItem[0].IsFree != "1")
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                return;
            }

            // The dialog is seeded with the line's current quantity; only a Yes result applies a
            // gift, any other result just returns focus.
            using (FrmZengSongBoard frm = new FrmZengSongBoard("请输入赠送数量", saleMaster.SalesQty))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {

                    decimal oldNum = saleMaster.SalesQty;
                    decimal zsNum = 0;
                    freeRemark = "";
                    if (SalesMode)
                    {
                        // Gifting a limited-time line clears Define3 and drops its limit flag, so
                        // the line no longer counts as limited-time.
                        if (saleMaster.IsLimitItem)
                        {
                            saleMaster.Define3 = "";//限时商品点赠
                        }
                        saleMaster.IsLimitItem = false;//勾选框修改为未勾选
                        zsNum = frm.ReturnValue;
                        freeRemark = frm.ReturnRemark;
                        // With no remark typed, the remark records the cashier code and that the
                        // gift was manual.
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = "收银员:" + StaffCode + " 手动赠送";
                        }
                        // When the gift quantity equals the whole quantity, the existing line
                        // itself is converted to a free item with the Integration type.
                        if (oldNum == zsNum)
                        {
                            saleMaster.Define4 = freeRemark;
                            //整行赠送
                            CommonSales.GetFreeItem(saleMaster, null, FreeGoodsType.Integration, CashType.FrmGridMain);
                        }
                        else
                        {
                            // Partial gift, e.g. quantity 5 with 2 gifted: the original line keeps
                            // 3 paid units and its batches are reloaded for 3, then a copy with
                            // quantity 2 becomes the free line and is added to the grid.
                            decimal paidQty = oldNum - zsNum;
                            saleMaster.SalesQty = paidQty;
                            CommonSales.GetBatch(saleMaster);//重新加载批次
                            //部分数量赠送
                            var clone = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(saleMaster);
                            clone.SalesQty = zsNum;
                            // The copy gets a fresh id so the paid line and the free line stay two
                            // distinct rows.
                            clone.id = Utils.GuidToStringID();
                            clone.Define4 = freeRemark;
                            CommonSales.GetFreeItem(clone, null, FreeGoodsType.Integration);
                            AddSalesItem(clone, true);
                            // Adding the free row can move the selection, so the original row
                            // index is selected again.
                            dgvSales.Rows[selectIndex].Selected = true;
                        }

                        // The overlay and the operation log are written for the original line, and
                        // the log carries the original and gifted quantities. The authorizer is
                        // cleared after logging so it is not attached to a later log entry.
                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(saleMaster, "7");
                        DailyOperateLog.SaveOpeLog("6", $"商品:{saleMaster.ItemName}[{saleMaster.ItemCode}],零售价格:{saleMaster.RetailPrice},原数量:{oldNum},赠送数量:{zsNum},行号:{saleMaster.LineNo}", null, strauthorizer);
                        strauthorizer = string.Empty;

                        // A gift changes the basket, so every line is repriced by promotions for
                        // the selected customer, with the main-give operation type.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.MainGive, true);
                    }
                }
            }
            txtKeyword.Focus();
        }

        /// <summary>
        /// Builds a comma-separated list of single-quoted values from a comma-separated id string,
        /// doubling any single quote inside a value. For example, A,B'C becomes 'A','B''C'. A null
        /// or empty input returns an empty string.
        /// </summary>
        private string GetCateStr(string strCateId)
        {
            string catestr = "";
            if (!string.IsNullOrEmpty(strCateId))
            {
                string[] catecode = strCateId.Split(',');
                if (catecode != null && catecode.Length > 0)
                {
                    for (int l = 0; l < catecode.Length; l++)
                    {
                        if (l == (catecode.Length - 1))
                        {
                            catestr += "'" + catecode[l].Replace("'", "''") + "'";
                        }
                        else
                        {
                            catestr += "'" + catecode[l].Replace("'", "''") + "'" + ",";
                        }
                    }
                }
            }
            return catestr;
        }

        private List<SalesCommonMaster> GetSuspendData()
        {
            // Reads each .bat file in the suspend directory as a JSON SalesCommonMaster and
            // returns them with display numbers. A missing directory gives an empty list.
            List<SalesCommonMaster> list = new List<SalesCommonMaster>();
            var baseDirPath = Utils.GetSuspendDir();
            if (!Directory.Exists(baseDirPath))  //不存在主体数据文件的情况
            {
                return list;
            }
            List<FileInfo> fileList = new List<FileInfo>();
            string[] filePaths = Directory.GetFiles(baseDirPath);
            foreach (string v in filePaths)   //循环所有*.bat文件，获取其文件信息
            {
                if (v.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    fileList.Add(new FileInfo(v));
                }
            }

            int lineNo = 1001;
            var jsonFile = new JsonFile<SalesCommonMaster>();
            // Files are ordered newest first, so the most recently created suspended sale receives
            // line number 1001.
            foreach (var item in fileList.OrderByDescending(p => p.CreationTime))  //先把当前数据文件（主数据）加载出来
            {
                string dataFile = item.FullName;
                if (!string.IsNullOrEmpty(dataFile))
                {
                    try
                    {
                        SalesCommonMaster model = jsonFile.GetInstance(dataFile);
                        if (model != null)
                        {
                            // Each batch entry's value is parsed again from its string form into a
                            // BatchDetailMaster with a nested ItemBatchMaster. Later code
                            // therefore sees typed batch objects instead of raw JSON.
                            model.lstSalesDetail.ForEach(p =>
                            {
                                List<DictionaryEntry> lstBatchs = null;//单品批次
                                if (p.LstBatchs != null && p.LstBatchs.Count > 0)
                                {
                                    lstBatchs = new List<DictionaryEntry>();
                                    // DictionaryEntry is a struct, so reusing objDet and adding it
                                    // copies the current key and value each time; the list entries
                                    // stay distinct.
                                    DictionaryEntry objDet = new DictionaryEntry();
                                    p.LstBatchs.ForEach(b =>
                                    {
                                        // Fields read with ToString() throw when their key is
                                        // missing, which sends the whole file to the catch below.
                                        // Numeric fields are joined with an empty string first, so
                                        // a missing token reaches DataParse as empty text rather
                                        // than null.
                                        JObject json = JObject.Parse(b.Value.ToString());
                                        BatchDetailMaster det = new BatchDetailMaster();
                                        det.id = json["id"].ToString();
                                        det.batchNo = json["batchNo"].ToString();
                                        det.BatchQty = decimal.Parse(json["BatchQty"].ToString());
                                        bool bcheck;
                                        // An unparsable or missing check value leaves bcheck
                                        // false, which selects the Nochoose image.
                                        bool.TryParse(json["batchMaster"]["check"] + "", out bcheck);
                                        ItemBatchMaster batchMaster = new ItemBatchMaster()
                                        {
                                            id = json["batchMaster"]["id"].ToString(),
                                            storeId = json["batchMaster"]["storeId"].ToString(),
                                            storeSysCode = json["batchMaster"]["storeSysCode"].ToString(),
                                            itemId = json["batchMaster"]["itemId"].ToString(),
                                            itemCode = json["batchMaster"]["itemCode"].ToString(),
                                            itemName = json["batchMaster"]["itemName"].ToString(),
                                            validityDays = DataParse.GetDecimal(json["batchMaster"]["validityDays"] + ""),
                                            curValidDays = DataParse.GetDecimal(json["batchMaster"]["curValidDays"] + ""),
                                            batchNo = json["batchMaster"]["batchNo"].ToString(),
                                            inQty = DataParse.GetDecimal(json["batchMaster"]["inQty"] + ""),
                                            curQty = DataParse.GetDecimal(json["batchMaster"]["curQty"] + ""),
                                            productionDate = json["batchMaster"]["productionDate"].ToString(),
                                            transNo = json["batchMaster"]["transNo"].ToString(),
                                            transType = json["batchMaster"]["transType"].ToString(),
                                            createTime = json["batchMaster"]["createTime"].ToString(),
                                            salesNum = DataParse.GetDecimal(json["batchMaster"]["salesNum"] + ""),
                                            CurrentQty = DataParse.GetDecimal(json["batchMaster"]["CurrentQty"] + ""),
                                            check = bcheck,
                                            image = bcheck ? Properties.Resources.Yeschoose : Properties.Resources.Nochoose,
                                            LineNo = DataParse.GetInt(json["batchMaster"]["LineNo"] + ""),
                                            costPrice = DataParse.GetDecimal(json["batchMaster"]["costPrice"] + ""),
                                            costPriceOld = DataParse.GetDecimal(json["batchMaster"]["costPriceOld"] + ""),
                                            pItemCode = json["batchMaster"]["pItemCode"].ToString(),
                                            pcostPrice = DataParse.GetDecimal(json["batchMaster"]["pcostPrice"] + ""),
                                        };
                                        det.batchMaster = batchMaster;
                                        objDet.Key = b.Key;
                                        objDet.Value = det;
                                        lstBatchs.Add(objDet);
                                    });
                                    p.LstBatchs = lstBatchs;
                                }
                            });
                            // Example: the third newest file gets LineNo 1003 and DocNo "T1003_"
                            // followed by its creation time in yyyy-MM-dd HH:mm:ss. PadLeft(4) has
                            // no effect on numbers from 1001 upward.
                            model.LineNo = lineNo;
                            model.CreatedTime = item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                            model.FilePath = item.FullName;
                            model.FileName = item.Name;
                            model.DocNo = "T" + lineNo.ToString().PadLeft(4, '0') + "_" + item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                            // The counter advances only for files that loaded, so skipped files
                            // leave no gaps in the numbering.
                            lineNo += 1;
                            list.Add(model);
                        }
                    }
                    catch
                    {
                        // A file that cannot be read or parsed is copied to SuspendSales\back
                        // under the startup path and then deleted from the suspend directory. It
                        // is therefore not offered again.
                        try
                        {
                            string backpath = System.Windows.Forms.Application.StartupPath + "\\SuspendSales\\back\\";
                            if (!Directory.Exists(backpath))
                            {
                                Directory.CreateDirectory(backpath);
                            }
                            string sorFileName = item.FullName;
                            string desPath = System.Windows.Forms.Application.StartupPath + "\\SuspendSales\\back\\" + item.Name;
                            Utils.SaveFile(sorFileName, desPath);
                            File.Delete(sorFileName);
                            GetSuspendData();
                        }
                        catch (Exception ex)
                        {
                            // Failures while moving a bad file are only logged; the loop continues
                            // with the remaining files.
                            Log.SaveLogByError("取单:" + ex.Message);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 所有订单
        /// </summary>
        private void AllBillsManage()
        {
            // When the logged-in staff's AllOrders flag is set, GetStaffRule must approve the
            // AllOrders right before the order form opens.
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders)
            {
                if (!GetStaffRule(Authorize.AllOrders, this.StaffCode))
                {
                    return;
                }
            }
            // The order form is placed manually and sized to the primary screen's working area,
            // then shown modally. It is not wrapped in a using block.
            FrmOrder form = new FrmOrder(frmGridMain);
            form.StartPosition = FormStartPosition.Manual;
            form.ShowInTaskbar = false;
            int AppWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int AppHeight = Screen.PrimaryScreen.WorkingArea.Height;
            form.Size = new Size(AppWidth, AppHeight);
            form.Activate();
            form.ShowDialog();
        }

        /// <summary>
        /// 手动数据交换
        /// </summary>
        private void DataSwaps()
        {
            // Nothing happens while the store system code is unset; otherwise a CommonDataDown
            // instance is created once and reused on later calls.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            if (comDataDown == null)
            {
                comDataDown = new CommonDataDown();
            }
        }

        /// <summary>
        /// 从批次库存返回一条批次号码
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public string SelectBatchCode(string itemId)
        {
            // Asks the cloud service for the item's batch stock in this store and returns one
            // batch number. It returns null when the reply is null, unsuccessful, has no data, or
            // lists no batches.
            List<ItemBatchMaster> list = new List<ItemBatchMaster>();

            ResultModel<ResultItemBatchData> result = null;
            result = ItemBLL.PosBatchstock(StoreId, StoreCode, itemId);
            if (result == null)
            {
                Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                return null;
            }

            // On failure both the error message and the data's msg can be shown, one box after the
            // other.
            if (!result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                }
                if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                }
                return null;
            }
            if (result.Data != null)
            {
                string sdata = result.Data.data;
                if (sdata == null)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }
                JsonFile<List<ItemBatchMaster>> json = new JsonFile<List<ItemBatchMaster>>();
                list = json.GetInstanceByStr(sdata).ToList();
                if (list == null || list.Count <= 0)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }

                // createTime is compared as text, and the first entry after sorting is returned.
                // With a sortable date format that is the earliest-created batch.
                list = list.OrderBy(p => p.createTime).ToList();
                return list.First().batchNo;
            }
            return null;
        }

        /// <summary>
        /// 变频版批次数量接收
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="newQty"></param>
        public void BatchEditQty(SalesDetailMaster obj, string newQty)
        {
            string batchNo = obj.StrBatchCode;
            string strSelectItemBacthQty = this.strItemBacthQty;
        }

        #region FrmMain 刷新参数代码段
        /// <summary>
        /// 刷新参数
        /// </summary>
        /// <param name="keyValues"></param>
        private void ComRefreshParamSet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            // Each entry in the refresh map is handled by its key. ParamSet reloads the scale,
            // columns and promotion parameters, and DataSwitch goes to DataSwaps; other keys are
            // ignored.
            if (keyValues != null)
            {
                foreach (var item in keyValues)
                {
                    switch (item.Key)
                    {
                        case Authorize.ParamSet:
                            ParamSet(item.Value);
                            // In practice mode an orange warning tip is anchored on the border
                            // panel, kept on top and closed after 5000 ms.
                            if (POSPractice == true)
                            {
                                FrmAnchorTips.ShowTips(pnlborder, "当前是收银练习模式\n请注意!!!", background: Color.FromArgb(237, 122, 37), fontSize: 10, autoCloseTime: 5000, blnTopMost: true, stringAlignment: StringAlignment.Center, lineAlignment: StringAlignment.Center);
                            }
                            break;
                        case Authorize.DataSwitch:
                            DataSwaps();
                            break;
                        default:
                            break;
                    }
                }
            }

        }
        #endregion

        #region 参数刷新代码段
        /// <summary>
        /// The scale reader is re-attached first, then column visibility is reapplied, then the
        /// promotion-based AI parameters are refreshed.
        /// </summary>
        private void ParamSet(TransferParam transfer)
        {
            LoadCustomControl();
            SetColumn();
            RefreshAiParamByProm();
        }

        private void LoadCustomControl()
        {
            // Without a linked electronic scale the method returns before clearing the stored
            // readings or touching the reader.
            if (!SysConfig.GetInstance().G_hardwareConfig.LinkElecScale)
            {
                return;
            }

            CommonFormSet.GetInstance().LstWeight.Clear();
            WeightUtil.GetInstance().HardConfig = SysConfig.GetInstance().G_hardwareConfig;
            // The handler is removed before the reader stops and added back afterwards, so
            // repeated refreshes leave TakeWeight subscribed once instead of stacking duplicates.
            // The 100 ms pause separates stopping the old reading thread from starting a new read.
            WeightUtil.GetInstance().TakeWeight -= TakeWeight;
            WeightUtil.GetInstance().StopReadWeightDataThread();
            Thread.Sleep(100);
            WeightUtil.GetInstance().TakeWeight += TakeWeight;
            WeightUtil.GetInstance().GetWeightData(SysConfig.GetInstance().G_hardwareConfig);
        }

        /// <summary>
        /// 获取串口打印的重量--
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dValue"></param>
        private void TakeWeight(string obj, string dValue)
        {
            // The callback comes from the scale reader, so the work is marshalled with Invoke; it
            // is skipped before the window handle exists. Any exception, including one during
            // closing, is swallowed.
            if (this.IsHandleCreated)
            {
                if (!string.IsNullOrEmpty(obj))
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            List<string> strWeight = CommonFormSet.GetInstance().LstWeight;
                            // Only the last three readings are kept. Example: with [a, b, c] and a
                            // new reading d, a is dropped and the list becomes [b, c, d].
                            if (strWeight.Count >= 3)
                            {
                                strWeight.RemoveAt(0);
                            }

                            CommonFormSet.SecondScreenSetWeight(obj);
                            strWeight.Add(obj);

                            // With IsRestartElecAccum on, the oldest kept reading is tested. If it
                            // lies between 0 and 0.002 inclusive, every entry in SalesItemList
                            // gets CheckFlag set. Text that does not parse leaves the value 0, so
                            // it counts as an empty scale too.
                            if (SysConfig.GetInstance().SysINIData.IsRestartElecAccum)
                            {
                                decimal oldestWeight;
                                decimal.TryParse(strWeight[0], out oldestWeight);
                                if (oldestWeight >= 0 && oldestWeight <= (decimal)0.002)
                                {
                                    G_SaleHGridInfo.SalesItemList.ForEach(p =>
                                    {
                                        p.CheckFlag = true;
                                    });
                                }
                            }
                        }));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 判断显示值
        /// </summary>
        private void SetColumn()
        {
            // The display setting has the form group:col,col,...,; with groups separated by ';'.
            // An empty setting falls back to group 5 with the default columns.
            string strDispaly = string.Empty;
            strDispaly = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
            if (strDispaly == "")
            {
                strDispaly = "5:商品条码,商品名称,售价,数量,单位,小计,;";
            }

            string strCloumn_style = "";
            // 页面样式主要读哪一个
            string[] items_style = strDispaly.Split(new char[] { ';' });
            string[] column_style = null;
            // The last piece after splitting on ';' is skipped, because a well-formed string ends
            // with ';'. The search stops at group 5; if no group 5 exists, no column is changed.
            for (int k = 0; k < items_style.Length - 1; k++)
            {
                string[] param_style = items_style[k].Split(new char[] { ':' });

                if (param_style[0] != "")
                {
                    strCloumn_style = param_style[0].ToString();
                    column_style = param_style[1].ToString().Split(new char[] { ',' });
                    if (DataParse.GetInt(strCloumn_style) == 5)
                    {
                        break;
                    }
                }
            }


            if (DataParse.GetInt(strCloumn_style) == 5)
            {
                bool ihaveGg = false;//规格
                bool ihavePici = false;//批次号
                bool ihaveYuanj = false;//原价
                bool ihaveDis = false;//折扣
                bool ihavehuohao = false;//货号
                bool ihaveInvoice = false;//备注
                bool ihaveGms = false;//监管码
                bool ihaveDaoguoyuan = false;
                // The column list is skipped in the same way for its last piece. For example,
                // 5:商品条码,批次号,; yields three pieces, and only the first two are checked.
                for (int k = 0; k < column_style.Length - 1; k++)
                {
                    if (column_style[k] == "批次号")
                    {
                        ihavePici = true;
                    }
                    else if (column_style[k] == "规格")
                    {
                        ihaveGg = true;
                    }
                    else if (column_style[k] == "原价")
                    {
                        ihaveYuanj = true;
                    }
                    else if (column_style[k] == "折扣")
                    {
                        ihaveDis = true;
                    }
                    else if (column_style[k] == "货号")
                    {
                        ihavehuohao = true;
                    }
                    else if (column_style[k] == "备注")
                    {
                        ihaveInvoice = true;
                    }
                    else if (column_style[k] == "监管码")
                    {
                        ihaveGms = true;
                    }
                    else if (column_style[k] == "导购员")
                    {
                        ihaveDaoguoyuan = true;
                    }
                   
                }

                // The batch-number column is assigned twice; the later assignment from
                // IsBatchManage is the one that takes effect.
                bool isBatchCode = CommonSales.GetInstance().IsBatchManage;
                dgvSales.Columns["StrBatchCode"].Visible = ihavePici;
                dgvSales.Columns["StrBatchCode"].Visible = isBatchCode;
                dgvSales.Columns["Specificateion"].Visible = ihaveGg;
                dgvSales.Columns["RetailPrice"].Visible = ihaveYuanj;
                dgvSales.Columns["DiscRate"].Visible = ihaveDis;

                // When custom pricing is off, the original-price column is always shown. When it
                // is on, the primal retail price is shown and the discount column is hidden
                // whatever the setting says.
                if (!SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
                {
                    dgvSales.Columns["RetailPrice"].Visible = true;
                }
                else {
                    dgvSales.Columns["PrimalRetailPrice"].Visible = true;
                    dgvSales.Columns["DiscRate"].Visible = false;
                }

                dgvSales.Columns["SelfNum"].Visible = ihavehuohao;
                dgvSales.Columns["Define3"].Visible = ihaveInvoice;
                dgvSales.Columns["Define5"].Visible = ihaveGms;
                dgvSales.Columns["SalespersonName"].Visible = ihaveDaoguoyuan;
            }
        }

        #region 重量商品打印
        /// <summary>
        /// 条码称重打印
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <param name="objDetail"></param>
        private void DoPrintWeight(ItemMaster itemMaster, SalesDetailMaster objDetail)
        {
            // Prints a label for a weighed line. Any exception ends the method silently because of
            // the empty catch.
            try
            {
                if (itemMaster != null && objDetail != null)
                {
                    ItemMaster model = itemMaster;
                    // LinkElecZLPlace is mapped to a count of decimal places for the weight: 10→1,
                    // 100→2, 1000→3, 10000→4, 100000→5. Any other value leaves inum at 10.
                    int iPlace = SysConfig.LinkElecZLPlace;
                    int inum = 10;
                    if (iPlace == 10)
                    {
                        inum = 1;
                    }
                    else if (iPlace == 100)
                    {
                        inum = 2;
                    }
                    else if (iPlace == 1000)
                    {
                        inum = 3;
                    }
                    else if (iPlace == 10000)
                    {
                        inum = 4;
                    }
                    else if (iPlace == 100000)
                    {
                        inum = 5;
                    };
                    decimal dValue = objDetail.ShopSalesAmt;
                    // The line quantity is converted to half-width text before it is parsed with
                    // inum decimals; a weight of zero or less is rejected with a message.
                    decimal weight = DataParse.GetDecimal((DataParse.ToDBC(objDetail.SalesQty.ToString())), inum);
                    if (weight <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                        return;
                    }

                    // When LinkElecIsRGW is "1", the item's grossWeight (0 if null) is subtracted
                    // as tare. For example, 1.250 minus 0.050 gives 1.200; a result of zero or
                    // less is rejected.
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkElecIsRGW.Equals("1"))
                    {
                        var subWeight = (weight) - (model.grossWeight ?? 0m);
                        if (subWeight <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                            return;
                        }
                        weight = DataParse.GetDecimal((DataParse.ToDBC(subWeight.ToString())), inum);
                    }
                    // The amount is unit price times weight, passed through the label rounding
                    // rule and then rounded to 2 decimals. For example, 12.50 × 1.200 gives 15.00
                    // before the rounding rule is applied.
                    decimal retail = (objDetail.SalesPrice) * weight;//单价乘以重量
                    string strCompelPrintRound = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
                    SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
                    dValue = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(retail, strCompelPrintRound, sRoundType), 2);
                    // model is the same object as itemMaster, so the caller's item gets its values
                    // changed. OrgPrice1 carries the weight and Price carries the amount, for the
                    // label printers.
                    model.RetailPrice = ConvertData.GetDecimal(objDetail.SalesPrice).GetValueOrDefault();
                    model.OrgPrice1 = weight;
                    model.Price = dValue;
                    // The print path is chosen by configuration. A .grf template builds
                    // FrmCommonPrint inside a using block and returns; PrintZhiLing "1" or "2"
                    // selects a command-based printer; anything else uses the default weight
                    // print.
                    if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
                    {
                        List<ItemMaster> listMaster = new List<ItemMaster>();
                        listMaster.Add(model);
                        using (var frm = new FrmCommonPrint(listMaster, inum))
                        {
                            return;
                        }
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                    {
                        DrasaRia.SysManageUI.CommonPrintItem.doWeightPrintCmd(new List<ItemMaster>() { model }, SysManageUI.CommonPrintItem.OperationType.SendYT, inum);
                    }
                    else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                    {
                        DrasaRia.SysManageUI.CommonPrintItem.doYKPrintItemLabel(new List<ItemMaster>() { model }, SysManageUI.CommonPrintItem.OperationType.SendYT, inum);
                    }
                    else
                    {
                        DrasaRia.SysManageUI.CommonPrintItem.doWeightPrint(new List<ItemMaster>() { model }, SysManageUI.CommonPrintItem.OperationType.SendYT, inum);
                    }
                }
            }
            catch { }
        }
        #endregion

        #endregion

        #region 改变商品信息字体前景色
        /// <summary>
        /// Colours a row red when its primal retail price is above the shop sales price and the
        /// discount cell is not empty. Rows are read by index up to the binding count, so the grid
        /// must hold that many rows with numeric price text.
        /// </summary>
        public void UpdateCellsColor()
        {
            if (bsSalesDetail != null && bsSalesDetail.Count > 0)
            {
                for (int i = 0; i < bsSalesDetail.Count; i++)
                {
                    string priPrice = dgvSales.Rows[i].Cells["PrimalRetailPrice"].Value.ToString();
                    string shopSales = dgvSales.Rows[i].Cells["ShopSalesPrice"].Value.ToString();
                    string disc = dgvSales.Rows[i].Cells["DiscRate"].Value.ToString();

                    if (Convert.ToDecimal(priPrice) > Convert.ToDecimal(shopSales) && !String.IsNullOrEmpty(disc))
                    {
                        dgvSales.Rows[i].Cells["PrimalRetailPrice"].Style.ForeColor = Color.Red;
                        dgvSales.Rows[i].Cells["ShopSalesPrice"].Style.ForeColor = Color.Red;
                        dgvSales.Rows[i].Cells["DiscRate"].Style.ForeColor = Color.Red;
                        dgvSales.Refresh();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 更新挂单数量
        /// </summary>
        public void UpdateSuspendQty()
        {
            // Refreshes the suspended-sale badge and the abnormal-order count; Invoke lets it be
            // called from other threads. The same .bat filter as GetSuspendData is used, so the
            // badge matches the number of files that loader sees.
            try
            {
                this.Invoke(new Action(() =>
                {
                    var baseDirPath = Utils.GetSuspendDir();
                    if (!Directory.Exists(baseDirPath))  //不存在主体数据文件的情况
                    {
                        // Returning inside the lambda when the directory is missing leaves both
                        // labels unchanged, including the abnormal-order count.
                        return;
                    }
                    List<FileInfo> fileList = new List<FileInfo>();
                    string[] filePaths = Directory.GetFiles(baseDirPath);
                    foreach (string v in filePaths)   //循环所有*.bat文件，获取其文件信息
                    {
                        if (v.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                        {
                            fileList.Add(new FileInfo(v));
                        }
                    }

                    lblSuspend.Text = fileList.Count + "";

                    SysConfig.GetInstance().abnormalNumber = ReplaceOrder.ReplaceGetPutOrderCount();
                    lblabnormal.Text = SysConfig.GetInstance().abnormalNumber + "";
                }));
            }
            catch
            {
                //进入关闭状态后无窗体创建异常不处理
            }
        }
    }
}
