/*
 * Coordinates a stock in/out document, a header plus its detail lines, across STKOutInHBLL,
 * STKOutInDetailBLL and StockLedgerBLL. Each public method gathers the DBSQLCommand objects those
 * classes return into one list and submits them in a single ExecuteSqlTran call. Saving writes the
 * header and its lines according to their ObjectState. Approval marks the header approved and
 * posts a signed stock ledger row for every line not marked deleted, expanding combination items
 * into their leaf components. Deletion removes the header and its lines by document code.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.Common;

namespace DrasaRia.StockManage.BLL
{
    public class STKOutInCommBLL
    {
        /// <summary>
        /// Public and set lazily by GetInstance; the constructor is private, so GetInstance is the
        /// only way to create an instance.
        /// </summary>
        public static STKOutInCommBLL instance;
        /// <summary>
        /// The helper BLLs are created with new for this instance rather than through their own
        /// GetInstance.
        /// </summary>
        private STKOutInHBLL STKOutInHBLL = new STKOutInHBLL();
        private STKOutInDetailBLL STKOutInDetailBLL = new STKOutInDetailBLL();
        private StockLedgerBLL StockLedgerBLL = new StockLedgerBLL();
        private STKOutInCommBLL() { }

        public static STKOutInCommBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new STKOutInCommBLL();
            }
            return instance;
        }

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sTKOutInCommMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveSTKOutIn(STKOutInCommMaster sTKOutInCommMaster)
        {
            // The header Id must already be set: new lines copy it as STKOutInId, and it is
            // returned in Data whether or not the transaction succeeds. A header state other than
            // Insert or Update adds no commands.
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> dBSQLCommand = new List<DBSQLCommand>();
            //新增
            if (sTKOutInCommMaster.STKOutInHMaster.ObjectState == DataState.Insert)
            {
                dBSQLCommand.Add(STKOutInHBLL.Add(sTKOutInCommMaster.STKOutInHMaster));
                foreach (STKOutInDetailMaster STKOutInDetaillist in sTKOutInCommMaster.STKOutInDetailList)
                {
                    // For a new document every line is inserted and linked to the header by its
                    // Id; the line's own ObjectState is not checked.
                    STKOutInDetaillist.STKOutInId = sTKOutInCommMaster.STKOutInHMaster.Id;
                    dBSQLCommand.Add(STKOutInDetailBLL.Add(STKOutInDetaillist));
                }
            }
            //修改
            else if (sTKOutInCommMaster.STKOutInHMaster.ObjectState == DataState.Update)
            {
                dBSQLCommand.Add(STKOutInHBLL.Update(sTKOutInCommMaster.STKOutInHMaster));
                foreach (STKOutInDetailMaster STKOutInDetaillist in sTKOutInCommMaster.STKOutInDetailList)
                {
                    if (STKOutInDetaillist.ObjectState == DataState.Insert)
                    {
                        // Lines added to an existing document get a fresh Id and take their
                        // creator, creation time, header link and store from the header.
                        STKOutInDetaillist.Id = Utils.GuidToStringID();
                        STKOutInDetaillist.CreatedBy = sTKOutInCommMaster.STKOutInHMaster.CreatedBy;
                        STKOutInDetaillist.CreatedTime = sTKOutInCommMaster.STKOutInHMaster.CreatedTime;
                        STKOutInDetaillist.STKOutInId = sTKOutInCommMaster.STKOutInHMaster.Id;
                        STKOutInDetaillist.StoreId = sTKOutInCommMaster.STKOutInHMaster.StoreId;
                        STKOutInDetaillist.StoreCode = sTKOutInCommMaster.STKOutInHMaster.StoreCode;
                        dBSQLCommand.Add(STKOutInDetailBLL.Add(STKOutInDetaillist));
                        continue;
                    }
                    else if (STKOutInDetaillist.ObjectState == DataState.Unchanged)
                    {
                        // Lines marked Unchanged still get an update command; lines in any state
                        // other than Insert, Unchanged or Delete add nothing.
                        dBSQLCommand.Add(STKOutInDetailBLL.Update(STKOutInDetaillist));
                        continue;
                    }
                    else if (STKOutInDetaillist.ObjectState == DataState.Delete)
                    {
                        dBSQLCommand.Add(STKOutInDetailBLL.Delete(STKOutInDetaillist.Id));
                        continue;
                    }
                }
            }
            // All collected commands go to one ExecuteSqlTran call, and IsSuccess holds its
            // result.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dBSQLCommand);
            result.Data = sTKOutInCommMaster.STKOutInHMaster.Id;
            return result;
        }
        #endregion

        #region   审核 
        /// <summary>
        /// Header approval and every ledger row are submitted in the same ExecuteSqlTran call, so
        /// approval and stock movements go through together.
        /// </summary>
        public ResultModel<string> SaveAprroved(STKOutInCommMaster sTKOutInCommMaster)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> dBSQLCommand = new List<DBSQLCommand>();

            //修改表头审核
            dBSQLCommand.Add(STKOutInHBLL.Aprroved(sTKOutInCommMaster.STKOutInHMaster));

            //stockledger表添加信息 叶子项的类型一定为非组合商品 

            var alls = sTKOutInCommMaster.STKOutInDetailList.FindAll(delegate (STKOutInDetailMaster p)  //过滤已删除的明细
            {
                return p.ObjectState != DataState.Delete;
            });

            foreach (var detail in alls)
            {
                StockLedgerMaster stockledger = new StockLedgerMaster();


                //增加库存明细账的记录(组合商品要增加其子项商品得）
                if (string.Compare(detail.ItemType, "G", true) == 0)
                {
                    List<ItemCommealMaster> itemCommeals = ItemCommealBLL.GetInstance().ItemCommeal(detail.ItemId);


                    for (int i = 0; itemCommeals != null && i < itemCommeals.Count; i++)
                    {
                        var itemCommeal = itemCommeals[i];

                        // 出入库只需要处理叶子项 
                        if (itemCommeal.ItemType.ToUpper() == "N")
                        {
                            stockledger.Id = Utils.GuidToStringID();
                            stockledger.ItemCode = itemCommeal.ItemCode;
                            stockledger.ItemId = itemCommeal.ItemId;
                            stockledger.StoreId = detail.StoreId;
                            stockledger.TransDate = sTKOutInCommMaster.STKOutInHMaster.OutInDate;
                            stockledger.CreatedBy = detail.CreatedBy;
                            stockledger.CreatedTime = detail.CreatedTime;
                            stockledger.GitQty = 0;
                            stockledger.TransId = sTKOutInCommMaster.STKOutInHMaster.Id;
                            stockledger.TransNo = sTKOutInCommMaster.STKOutInHMaster.OutInCode;
                            // OutInType IN (any case) books a positive quantity; any other value
                            // is treated as OUT and negated. For example, line Qty 3 with
                            // component ItemQty 2 posts 6 for IN and -6 for OUT.
                            if (String.Compare(sTKOutInCommMaster.STKOutInHMaster.OutInType, "IN", true) == 0)
                            {
                                stockledger.TransType = "IN";
                                stockledger.Qty = DataParse.GetDecimal(detail.Qty * itemCommeal.ItemQty);
                            }

                            else
                            {
                                stockledger.TransType = "OUT";
                                stockledger.Qty = 0 - DataParse.GetDecimal(detail.Qty * itemCommeal.ItemQty);
                            }
                            stockledger.TransTime = SysConfig.CurrentDateTimeString;
                            // TransItemId ties each ledger row to its source line, so one
                            // combination line can yield several rows with the same value; the
                            // remark records the combination code and the quantity taken.
                            stockledger.TransItemId = detail.Id;
                            stockledger.Remark = "从组合商品[" + detail.ItemCode + "]中提取商品库存" + DataParse.GetDecimal(detail.Qty * itemCommeal.ItemQty) + itemCommeal.UnitName;
                            dBSQLCommand.Add(StockLedgerBLL.Add(stockledger));
                        }
                    }

                }
                //单一商品
                else
                {
                    // A plain item posts the line quantity itself, with the same sign rule and no
                    // remark.
                    stockledger.Id = Utils.GuidToStringID();
                    stockledger.ItemCode = detail.ItemCode;
                    stockledger.ItemId = detail.ItemId;
                    stockledger.StoreId = detail.StoreId;
                    stockledger.TransDate = sTKOutInCommMaster.STKOutInHMaster.OutInDate;
                    stockledger.CreatedBy = detail.CreatedBy;
                    stockledger.CreatedTime = detail.CreatedTime;
                    stockledger.GitQty = 0;
                    stockledger.TransId = sTKOutInCommMaster.STKOutInHMaster.Id;
                    stockledger.TransNo = sTKOutInCommMaster.STKOutInHMaster.OutInCode;
                    if (String.Compare(sTKOutInCommMaster.STKOutInHMaster.OutInType, "IN", true) == 0)
                    {
                        stockledger.TransType = "IN";
                        stockledger.Qty = detail.Qty;

                    }

                    else
                    {
                        stockledger.TransType = "OUT";
                        stockledger.Qty = 0 - detail.Qty;
                    }
                    stockledger.TransTime = SysConfig.CurrentDateTimeString;
                    stockledger.TransItemId = detail.Id;
                    dBSQLCommand.Add(StockLedgerBLL.Add(stockledger));

                }

            }




            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dBSQLCommand);
            return result;
        }
        #endregion

        #region 删除

        /// <summary>
        /// The header and all its lines are removed by the same OutInCode in one ExecuteSqlTran
        /// call; ledger rows are not touched.
        /// </summary>
        public ResultModel<string> DeleteSTKOutIn(string OutInCode)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> dBSQLCommand = new List<DBSQLCommand>();
            dBSQLCommand.Add(STKOutInHBLL.Delete(OutInCode));
            dBSQLCommand.Add(STKOutInDetailBLL.DeleteOutInDet(OutInCode));
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dBSQLCommand);
            return result;
        }
        #endregion
    }
}
