/*
 * Lets the user spread the quantity of one sales detail line over the stock batches of its item.
 * The constructor takes every line plus the line being edited; Load fetches that item's batches
 * from the cloud inside a waiting dialog, sorts them, pre-checks and pre-fills the batches the
 * current line already uses, and binds them to the grid. Grid clicks, F1 and the number dialog set
 * each row's check flag, image and salesNum. Enter or OK checks the checked rows against stock,
 * counting what other lines of the same item already hold, then writes batches, batch numbers and
 * total back into the current line and answers OK; Escape, Cancel and the close picture answer No
 * and leave the line as it was.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmItemBatchList : BaseForm
    {
        #region 属性
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal salesQty { get; set; }
        /// <summary>
        /// 原始批次物品
        /// </summary>
        List<ItemBatchMaster> OrgLstBatchItems { get; set; } = new List<ItemBatchMaster>();
        /// <summary>
        /// 批次号
        /// </summary>
        public string strItemBacthCode { get; set; }

        /// <summary>
        /// 批次数量
        /// </summary>
        public string strItemBacthQty { get; set; }
        /// <summary>
        /// 选中
        /// </summary>
        private Image ChkImage { get; set; }
        /// <summary>
        /// 未选中
        /// </summary>
        private Image UnChkImage { get; set; }
        /// <summary>
        /// 明细
        /// </summary>
        List<SalesDetailMaster> LstSales { get; set; }

        /// <summary>
        /// 当前明细
        /// </summary>
        public SalesDetailMaster CurrentSales { get; set; }
        #endregion

        #region 变量

        /// <summary>
        /// Bound row item last clicked, taken from the bound list by the clicked row index in
        /// DgvAllItemCellClick.
        /// </summary>
        ItemBatchMaster currentItem;

        /// <summary>
        /// 当前ID
        /// </summary>
        public string Itemid = "";

        /// <summary>
        /// 当前编辑的批次号
        /// </summary>
        public string CurrBacthCode = "";

        /// <summary>
        /// 当前批次数量
        /// </summary>
        public string CurrBacthQty = "";

        /// <summary>
        /// 商品的原始数组为了回显添加的
        /// </summary>
        ItemBatchMaster originalItem = new ItemBatchMaster();
        #endregion

        #region 初始化
        /// <summary>
        /// objDetail must be non-null, since its ItemId and ItemName are read at once; lstSales
        /// carries all lines so that quantities they already hold in the same batches count against
        /// stock.
        /// </summary>
        public FrmItemBatchList(List<SalesDetailMaster> lstSales, SalesDetailMaster objDetail)
        {
            InitializeComponent();

            // Columns come only from the designer; with auto generation off, binding the list adds
            // no columns for other ItemBatchMaster properties.
            dgvAllItem.AutoGenerateColumns = false;
            // One shared style gives every column header black text, on top of the header style
            // set in the designer.
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn dgvc in dgvAllItem.Columns)
            {
                dgvc.HeaderCell.Style = columnHeaderStyle;

            }
            dgvAllItem.EnableHeadersVisualStyles = false;
            // These colors replace the row and alternating colors the designer put on the same
            // style objects.
            dgvAllItem.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 252, 245);
            dgvAllItem.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(241, 239, 235);

            // The Chkimage column shows each item's image property, so every place that flips
            // check also swaps the image to keep the two in step.
            UnChkImage = Properties.Resources.Nochoose;
            ChkImage = Properties.Resources.Yeschoose;

            PicClose.BackgroundImageLayout = ImageLayout.Stretch;
            PicClose.BackgroundImage = ResourceMain.MainClose;
            // References are kept, not copies: BtnOKClick writes its result straight into
            // objDetail, and GetItemBatch reads the lines of lstSales.
            LstSales = lstSales;
            CurrentSales = objDetail;
            Itemid = objDetail.ItemId;
            LbitemName.Text = objDetail.ItemName;
        }

        /// <summary>
        /// The grid is bound only after the modal waiting dialog has closed, so it never shows a
        /// half-filled list.
        /// </summary>
        private void FrmItemBatchListLoad(object sender, EventArgs e)
        {
            Form from = new FrmWaiting((obj, args) =>
            {
                // SelectBatchCode returns null on any failure; the grid is then bound to null,
                // shows no rows, and OK acts like close.
                OrgLstBatchItems = SelectBatchCode(Itemid);
            }, 10, "正在查询批次信息,请稍后...", true, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            from.ShowDialog();

            dgvAllItem.DataSource = OrgLstBatchItems;
        }
        #endregion

        /// <summary>
        /// 从云获取批次商品
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public List<ItemBatchMaster> SelectBatchCode(string itemId)
        {
            // Every failure path returns null rather than an empty list, and a non-success reply
            // also shows its error text and closes the form from inside Load.
            List<ItemBatchMaster> result = new List<ItemBatchMaster>();
            ResultModel<ResultItemBatchData> resModel = null;

            // Batches are asked for by store id, store system code and item id.
            resModel = ItemBLL.PosBatchstock(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, itemId);
            if (resModel == null)
            {
                Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                return null;
            }
            if (!resModel.IsSuccess)
            {
                // The error text and the reply's msg go on two lines; each part becomes empty when
                // null.
                string msg = string.Format("{0}\r\n{1}", resModel.ErrorMessage ?? "", resModel.Data?.msg ?? "");

                if (!string.IsNullOrEmpty(msg))
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                }
                //失败关闭
                this.Close();
                return null;
            }
            if (resModel.Data != null)
            {
                // The data field holds the batch list as JSON text.
                string strBatchGoods = resModel.Data.data;
                if (strBatchGoods == null)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }

                JsonFile<List<ItemBatchMaster>> jsonfile = new JsonFile<List<ItemBatchMaster>>();
                result = jsonfile.GetInstanceByStr(strBatchGoods).ToList();
                // A list that parses empty is logged and treated like a missing reply.
                if (result == null || result.Count <= 0)
                {
                    Log.SaveLogByAPI("查询批次商品失败:云端返回数据为空!");
                    return null;
                }
                //按照中台创建时间排序
                result = result.OrderBy(p => p.createTime).ToList();
                //获取相应的批次
                var lstBatch = this.GetItemBatch();
                //获取明细商品价格
                foreach (ItemBatchMaster batchItem in result)
                {
                    // lstBatch holds one summed entry per batch number used by any line of the
                    // same item; when it is empty, no line has batches yet and the check flag from
                    // the server picks the image.
                    if (lstBatch != null && lstBatch.Count > 0)
                    {
                        var lstDetailBatch = lstBatch.FindAll(p => p.Key.Equals(batchItem.batchNo));
                        if (lstDetailBatch != null && lstDetailBatch.Count > 0)
                        {
                            //当前明细前次赋值
                            if (CurrentSales != null && !string.IsNullOrEmpty(CurrentSales.StrBatchCode))
                            {
                                // Contains tests for a substring of the comma-joined StrBatchCode,
                                // not for an exact entry of a split list.
                                if (CurrentSales.StrBatchCode.Contains(batchItem.batchNo))
                                {
                                    // Batches the current line already uses open checked.
                                    batchItem.check = true;
                                }
                            }
                            //订单构成批次集合
                            batchItem.image = batchItem.check ? ChkImage : UnChkImage;
                            BatchDetailMaster objBatchDetail = (BatchDetailMaster)lstDetailBatch[0].Value;
                            // salesNum grows by the quantity the current line already takes
                            // from the batch. Example: this line holds 2 of batch B and another
                            // holds 3, so B gets 2 added to whatever the server sent.
                            if (CurrentSales != null && CurrentSales.LstBatchs != null)
                            {
                                // CalcBatchsQty gives 0 when the current line has no entry for
                                // this batch, so batches held only by other lines keep the
                                // salesNum the server sent.
                                batchItem.salesNum += CalcBatchsQty(batchItem, CurrentSales);
                            }
                        }
                        else
                        {
                            // A batch that no line of this item uses shows the unchecked image;
                            // its check flag stays as received.
                            batchItem.image = UnChkImage;
                        }
                    }
                    else
                    {
                        batchItem.image = batchItem.check ? ChkImage : UnChkImage;
                    }
                    // productionDate is parsed and written back as date only in "yyyy-MM-dd" form;
                    // text that Convert.ToDateTime cannot parse throws here.
                    batchItem.productionDate = Convert.ToDateTime(batchItem.productionDate).ToString("yyyy-MM-dd");
                }
                return result;
            }

            return null;
        }

        /// <summary>
        /// 获取当前明细已经选择的批次缓存
        /// </summary>
        /// <returns></returns>
        private List<System.Collections.DictionaryEntry> GetItemBatch()
        {
            // Merges the batch entries of every line selling the same item as CurrentSales into
            // one entry per batch number, with BatchQty summed. Example: line A holds B 2 and C 1,
            // line D holds B 3; the result is B 5 and C 1.
            List<System.Collections.DictionaryEntry> lstBatchs = new List<System.Collections.DictionaryEntry>();
            if (LstSales != null && LstSales.Count > 0)
            {
                //订单存储
                var lsttmps = LstSales.FindAll(p => p.ItemId.Equals(CurrentSales.ItemId) && !string.IsNullOrEmpty(p.StrBatchCode) && p.LstBatchs != null && p.LstBatchs.Count > 0);
                if (lsttmps != null && lsttmps.Count > 0)
                {
                    lsttmps.ForEach(p =>
                    {
                        p.LstBatchs.ForEach(batch =>
                        {
                            var lstBbjectBatch = lstBatchs.FindAll(b => b.Key.Equals(batch.Key));
                            if (lstBbjectBatch == null || lstBbjectBatch.Count == 0)
                            {
                                // Deep clones keep the summing from changing the BatchDetailMaster
                                // objects stored on the lines.
                                BatchDetailMaster m = CommonClone.ObjClone<BatchDetailMaster>.DeepClone((BatchDetailMaster)batch.Value);
                                var dictonary = new System.Collections.DictionaryEntry()
                                {
                                    Key = batch.Key,
                                    Value = m
                                };
                                lstBatchs.Add(dictonary);
                            }
                            else
                            {
                                //根据产品和批次计算出实际的数量
                                decimal qty = 0;
                                var lstBatchitem = lstBbjectBatch[0];
                                qty = ((BatchDetailMaster)lstBatchitem.Value).BatchQty;
                                var itembatch = (BatchDetailMaster)batch.Value;
                                qty += itembatch.BatchQty;
                                // The earlier entry is replaced rather than changed, so a merged
                                // key moves to the end of the list; SelectBatchCode looks entries
                                // up by key, so the order does not matter there.
                                lstBatchs.RemoveAll(b => b.Key.Equals(batch.Key));
                                BatchDetailMaster m = CommonClone.ObjClone<BatchDetailMaster>.DeepClone(itembatch);
                                m.BatchQty = qty;
                                lstBatchs.Add(new System.Collections.DictionaryEntry()
                                {
                                    Key = batch.Key,
                                    Value = m
                                });
                            }
                        });
                    });
                }
            }
            return lstBatchs;
        }

        /// <summary>
        /// 批次数量编辑
        /// </summary>
        private void DgvAllItemCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the EditQty button column open the quantity dialog.
            if (dgvAllItem.CurrentCell.OwningColumn.Name.Equals("EditQty"))
            {
                EditCurBatch();
            }
        }

        /// <summary>
        /// 统计批次的数量
        /// </summary>
        /// <returns></returns>
        private decimal GetBatchQty()
        {
            // Sums salesNum over checked rows of the bound list; unchecked rows add nothing, and
            // the result is 0 when nothing is bound.
            decimal qty = 0;
            var lst = dgvAllItem.DataSource as List<ItemBatchMaster>;
            if (lst != null && lst.Count > 0)
            {
                qty = lst.Sum(p => p.check ? p.salesNum : 0);
            }
            return qty;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Cancel takes the same path as the close picture and answers No.
            PicCloseClick(null, null);
        }
        /// <summary>
        /// 弹出框关闭
        /// </summary>
        private void FrmItemBatchListKeyDown(object sender, KeyEventArgs e)
        {
            // The three keys are tested separately, and each runs only its own action.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            }

            //选中
            if (e.KeyCode == Keys.F1)
            {
                // F1 edits the current row's quantity, as the footer hint says.
                EditCurBatch();
            }
            //确定
            if (e.KeyCode == Keys.Return)
            {
                // Enter confirms the same way the OK button does.
                BtnOKClick(null, null);
            }

        }

        /// <summary>
        /// 编辑当前的批次
        /// </summary>
        private void EditCurBatch()
        {
            // Asks for a quantity for the current row and stores it in salesNum. Only the row's
            // own stock curQty limits it here; BtnOKClick later also counts what other lines hold.
            var lst = dgvAllItem.DataSource as List<ItemBatchMaster>;
            if (lst != null && lst.Count > 0)
            {
                var rowView = dgvAllItem.CurrentRow;
                if (rowView != null)
                {
                    dgvAllItem.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                    // The number dialog opens at "0" and takes QtyNumber from the base parameter
                    // config.
                    var fronNum = new TControl.FrmNumber("请输入数量", "0", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    fronNum.StartPosition = FormStartPosition.CenterScreen;
                    fronNum.ShowDialog(this);
                    // Cancelling the dialog leaves the row as it was.
                    if (fronNum.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        //输入数量
                        string strNum = fronNum.ReturnQty.ToString();
                        if (!string.IsNullOrWhiteSpace(strNum))
                        {
                            decimal orgQty = GetBatchQty();
                            ItemBatchMaster itemBatch = rowView.DataBoundItem as ItemBatchMaster;
                            decimal CurNum = orgQty - itemBatch.salesNum;
                            decimal curInputBatchSales = strNum.GetDecimal();
                            // Example: curQty 10. Input 12 is refused with a message, input 0 or
                            // less unchecks the row and clears its quantity, and input 4 checks it
                            // with salesNum 4. The input replaces salesNum, including any amount
                            // SelectBatchCode added from the current line.
                            if (curInputBatchSales <= itemBatch.curQty)
                            {
                                if (curInputBatchSales <= 0)
                                {
                                    itemBatch.check = false;
                                    itemBatch.image = UnChkImage;
                                    itemBatch.salesNum = 0;
                                }
                                else
                                {
                                    itemBatch.salesNum = curInputBatchSales;
                                    itemBatch.check = true;
                                    itemBatch.image = ChkImage;
                                }
                                originalItem = itemBatch;
                                // Refresh repaints the rows so the new image and quantity show,
                                // and the highlight color is then set again.
                                dgvAllItem.Refresh();
                                dgvAllItem.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("您选择的批次号填写的库存数量过多！"));
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// 关闭页面
        /// </summary>
        private void PicCloseClick(object sender, EventArgs e)
        {
            // Answering No leaves CurrentSales and its batch list untouched.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 选择当前的批次
        /// </summary>
        private void DgvAllItemCellClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks carry index -1 and are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1 && dgvAllItem.DataSource != null && dgvAllItem.Rows.Count > 0)
            {
                var list = dgvAllItem.DataSource as List<ItemBatchMaster>;
                if (list != null && list.Count > 0)
                {
                    // The row index is used as a list index, which assumes the rows show the bound
                    // list in its own order.
                    currentItem = list[e.RowIndex];
                    if (dgvAllItem.CurrentCell.OwningColumn.Name.Equals("Chkimage"))
                    {
                        // Checking keeps whatever salesNum the row holds, which is 0 after an
                        // earlier uncheck, and BtnOKClick refuses a checked row with 0 until a
                        // quantity is entered.
                        currentItem.check = !currentItem.check;
                        currentItem.image = currentItem.check ? ChkImage : UnChkImage;
                        if (currentItem.check == false)
                        {
                            currentItem.salesNum = 0;
                        }
                        dgvAllItem.Refresh();
                        originalItem = currentItem;
                        dgvAllItem.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                    }
                    if (dgvAllItem.CurrentCell.OwningColumn.Name.Equals("SalesNum"))
                    {
                        dgvAllItem.BeginEdit(true);

                    }

                }


            }

        }
        /// <summary>
        /// 批次确定
        /// </summary>
        private void BtnOKClick(object sender, EventArgs e)
        {
            // Checks every checked row and rewrites CurrentSales only when all of them pass. The
            // first failing row shows a message and returns with DialogResult unset, so the dialog
            // stays open and CurrentSales keeps its old batches.
            var list = dgvAllItem.DataSource as List<ItemBatchMaster>;
            if (list != null && list.Count > 0)
            {
                // Both outputs are rebuilt from zero on each press; after an early return they
                // hold whatever partial values were reached.
                this.strItemBacthCode = "";
                salesQty = 0;
                //批次缓存集合
                List<System.Collections.DictionaryEntry> lstBatchs = new List<System.Collections.DictionaryEntry>();
                //添加批号和ID的字典
                Dictionary<string, string> dicBatchs = new Dictionary<string, string>();
                //可用批次
                foreach (var batchItem in list)
                {
                    if (batchItem.check)
                    {
                        //所选批次的数量为空或小于0
                        if (string.IsNullOrEmpty(batchItem.salesNum + ""))
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入数量！");
                            return;
                        }
                        // A checked row needs a quantity above zero.
                        if (batchItem.salesNum <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请输入数量！");
                            return;
                        }
                        //所选批次已用数量大于批次数量
                        if (Convert.ToDecimal(batchItem.salesNum) > batchItem.curQty)
                        {
                            // Reached when the row alone asks for more than its batch stock
                            // curQty.
                            DrasaRiaMessageBox.ShowMsg("批次：" + batchItem.batchNo + "销售数量不允许大于当前库存！");
                            return;
                        }
                        //校验在已选择得批次内数量和大于库存
                        if (LstSales != null && LstSales.Count > 0)
                        {
                            // qty sums what every line with batches already holds in this batch,
                            // the current line included when it is in LstSales.
                            decimal qty = 0;
                            foreach (var item in LstSales)
                            {
                                if (item.LstBatchs != null && item.LstBatchs.Count > 0)
                                {
                                    qty += CalcBatchsQty(batchItem, item);
                                }
                            }
                            // When no line holds this batch yet, the single-row check above is the
                            // only stock limit.
                            if (qty > 0)
                            {
                                // RemainderQty is used as it came from the server; nothing here
                                // computes it.
                                if (batchItem.RemainderQty < 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("批次：" + batchItem.batchNo + "销售数量不允许大于当前库存！");
                                    return;
                                }
                                //临时批次
                                decimal tmpbatchQty = qty;
                                tmpbatchQty += batchItem.salesNum;
                                string strBatchCode = CurrentSales.StrBatchCode;
                                // When StrBatchCode lists this batch number, the line's earlier
                                // quantity is taken out of the total. Example:
                                // curQty 10, another line holds 4, this line held 3 and now asks
                                // for 5: qty 7, tmpbatchQty 12, minus 3 gives 9, which passes.
                                // The same holds when the line held several batches, for
                                // example "B,C".
                                if (!string.IsNullOrEmpty(strBatchCode) && strBatchCode.Split(',').Contains(batchItem.batchNo))
                                {
                                    decimal batchQty = CalcBatchsQty(batchItem, CurrentSales);
                                    tmpbatchQty -= batchQty;
                                    if (tmpbatchQty > batchItem.curQty)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("批次：" + batchItem.batchNo + "销售数量不允许大于当前库存！");
                                        return;
                                    }
                                }
                                else
                                {
                                    // Example: curQty 10, other lines hold 6, and this line did
                                    // not use the batch but asks for 5; 6 + 5 = 11 is more than
                                    // 10, so it is refused.
                                    if (tmpbatchQty > batchItem.curQty)
                                    {
                                        DrasaRiaMessageBox.ShowMsg("批次：" + batchItem.batchNo + "销售数量不允许大于当前库存！");
                                        return;
                                    }
                                }
                            }
                        }
                        // salesQty adds up the checked quantities, for example 2 from one batch
                        // and 3 from another give 5.
                        this.salesQty += Convert.ToDecimal(batchItem.salesNum); //累加起来
                        // If a batch number appears twice in the list, the first id is kept.
                        if (!dicBatchs.ContainsKey(batchItem.batchNo))
                        {
                            //记录批号对应的ID,对应退货的操作
                            dicBatchs.Add(batchItem.batchNo, batchItem.id);
                        }
                        // batchMaster holds a reference to the grid row's item.
                        BatchDetailMaster batchDetail = new BatchDetailMaster()
                        {
                            id = batchItem.id,
                            batchNo = batchItem.batchNo,
                            BatchQty = Convert.ToDecimal(batchItem.salesNum),
                            batchMaster = batchItem
                        };
                        //缓存
                        lstBatchs.Add(new System.Collections.DictionaryEntry()
                        {
                            Key = batchItem.batchNo,
                            Value = batchDetail,
                        });
                        //拼接批次号
                        if (string.IsNullOrEmpty(this.strItemBacthCode))
                        {
                            // Numbers are joined with commas in list order, for example "B1,B2",
                            // the form that the split test above and SelectBatchCode read back.
                            this.strItemBacthCode = batchItem.batchNo;
                        }
                        else
                        {
                            this.strItemBacthCode = this.strItemBacthCode + "," + batchItem.batchNo;
                        }
                    }
                }
                //记录当前操作的批次
                CurrentSales.SalesQty = (salesQty <= 0) ? 1 : salesQty;
                // Together with the SalesQty line above, which falls back to 1 when no row is
                // checked, the line's batch list, batch string and dictionary are all replaced, so
                // unchecked batches drop out of the line.
                CurrentSales.LstBatchs = lstBatchs;
                CurrentSales.StrBatchCode = strItemBacthCode; //批次号
                // returnReason gets the same joined batch numbers.
                CurrentSales.returnReason = strItemBacthCode; //退货理由模拟换成批次号
                //保存批号和ID的字典
                CurrentSales.DicBatchs = dicBatchs;
                // Setting DialogResult on a modal form closes it and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // With nothing bound, OK acts as close and answers No.
                PicCloseClick(null, null);
            }
        }

        /// <summary>
        /// 统计可用数量
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="objDetal"></param>
        /// <returns></returns>
        private decimal CalcBatchsQty(ItemBatchMaster dr, SalesDetailMaster objDetal)
        {
            // Returns the BatchQty of the first entry in objDetal.LstBatchs keyed by dr.batchNo,
            // or 0 when there is no such entry or its value is null; objDetal.LstBatchs must be
            // non-null.
            decimal sum = 0;
            var lst = objDetal.LstBatchs.FindAll(b => b.Key.Equals(dr.batchNo));
            if (lst != null && lst.Count > 0)
            {
                if (lst.First().Value != null)
                {
                    BatchDetailMaster batchDetail = lst.First().Value as BatchDetailMaster;
                    sum += batchDetail.BatchQty;
                }
            }
            return sum;
        }

        /// <summary>
        /// Enter inside the grid confirms as well.
        /// </summary>
        private void DgvAllItemKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //确定
                BtnOKClick(null, null);
            }
        }
        /// <summary>
        /// 数量校验
        /// </summary>
        private void DgvAllItemCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only edits to the SalesNum column are checked.
            DataGridView dgv = sender as DataGridView;
            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            if (cell.OwningColumn.Name.Equals("SalesNum"))
            {
                if (cell.EditedFormattedValue != null)
                {
                    // A value below zero, or one that GetDecimal gives null for, restarts editing
                    // and returns without cancelling and without the decimal-place check.
                    if (ConvertData.GetDecimal(cell.EditedFormattedValue) < 0 || ConvertData.GetDecimal(cell.EditedFormattedValue) == null)
                    {
                        dgv.BeginEdit(true);
                        return;
                    }
                }
                // Cancelling keeps focus in the cell until the value is accepted.
                if (!GridVolidating(dgv, cell))
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// 数量校验
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool GridVolidating(DataGridView dgv, DataGridViewCell cell)
        {
            // Allows at most two digits after the decimal point. Example: 1.25 passes, while 1.234
            // leaves "234", three digits, so the edit is undone with a message. Trailing zeros
            // count, since decimal keeps the scale of the parsed text, so "1.500" is refused too.
            var returnInt = 2; // 值有小数点后面可以输入的位数
            // Abs drops a minus sign before the digits are counted; Convert.ToDecimal throws on
            // text that is not a number.
            decimal currentValue = Math.Abs(Convert.ToDecimal(cell.EditedFormattedValue));
            // The test looks for "." in the ToString output, which follows the current culture.
            if (currentValue.ToString().Contains("."))
            {
                if (currentValue.ToString().Substring(currentValue.ToString().LastIndexOf(".") + 1).Length > returnInt)
                {
                    // CancelEdit puts back the cell's old value before the message shows.
                    dgv.CancelEdit();
                    DrasaRiaMessageBox.ShowMsg(string.Format("数量小数位不能超过{0}位", returnInt));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A lowercase r typed in the grid confirms like Enter.
        /// </summary>
        private void DgvAllItemKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 'r')
            {
                BtnOKClick(null, null);
            }
        }

        /// <summary>
        /// Once the form is shown, the header panel takes its color from GetColor instead of the
        /// designer's blue.
        /// </summary>
        private void FrmItemBatchList_Shown(object sender, EventArgs e)
        {
            panel1.BackColor = GetColor();
        }
    }
}
