/*
 * Builds receipt, meal and table numbers for the till and runs the sales header queries. Filter
 * fragments that start with " AND" are built here together with their SQLite parameters, then
 * passed to SalesHDAL, and the returned tables are mapped to SalesHMaster lists. Most write
 * methods return the DAL's DBSQLCommand and leave running it to the caller. The numbering methods
 * share the static nDayMaxNo cache, which is loaded from dal.GetMaxSalesNo when first needed and
 * then reused, while table numbers keep their own static counter. Each report method takes a row
 * count first, then a page, then grand totals for a last page beyond page 1, and hands all three
 * to Utils.SetCountRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using System.Data;
using DrasaRia.ItemManage.Entity;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.API;
using Newtonsoft.Json.Linq;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// Sales header logic for the till. One shared instance is reached through GetInstance, and the
    /// receipt and table counters are held in static fields.
    /// </summary>
    public class SalesHBLL
    {
        /// <summary>
        /// Every header query and command in this class goes through this DAL object. It lives as
        /// long as the singleton does.
        /// </summary>
        private readonly SalesHDAL dal = new SalesHDAL();
        /// <summary>
        /// Used only by GetSaleDetailList, to turn detail rows into SalesDetailMaster objects.
        /// </summary>
        private readonly SalesDetailDAL salesDetailDAL = new SalesDetailDAL();
        /// <summary>
        /// Backing field for GetInstance. It stays null until the first call.
        /// </summary>
        private static SalesHBLL instance;
        /// <summary>
        /// Cached count of the day's receipts, loaded from the DAL when first needed. GetMaxMealNo,
        /// GetMaxSalesNos and GetMaxSalesNosExend all read it, and none of them increments it. It
        /// reloads only after it has been set back to null.
        /// </summary>
        public static int? nDayMaxNo;

        // 新增台号逻辑
        private static int? nMaxStableNo;

        /// <summary>
        /// The constructor is private, so the only way to get an object is GetInstance.
        /// </summary>
        private SalesHBLL() { }

        /// <summary>
        /// The instance is created lazily on the first call, and every later call gets the same
        /// object.
        /// </summary>
        public static SalesHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SalesHBLL();
            }
            return instance;
        }

        /// <summary>
        /// 云端销售商品行转为本地销售明细(编码、售价、数量),空行为null
        /// </summary>
        public SalesDetailMaster ConvertYunModelToSalesModel(YunSaleItem item)
        {
            // Only code, price and quantity are copied. SalesAmt, cost and discount fields keep
            // the defaults of a new SalesDetailMaster and are not worked out here.
            if (item == null) return null;
            return new SalesDetailMaster { ItemCode = item.Code, SalesPrice = item.Price, SalesQty = item.Qty };
        }

        /// <summary>
        /// The DAL's command is returned without being run, so the caller decides when it executes
        /// and in which transaction.
        /// </summary>
        public DBSQLCommand UpdateCancelStatus(SalesHMaster model)
        {
            return dal.UpdateCancelStatus(model);
        }

        //退货、作废明细：数量和金额记为负数，退货时记下本次退货数量
        public void CheckReturnSales(ref SalesDetailMaster objDetail, bool isReturn, decimal returnQty)
        {
            // Taking Math.Abs before negating fixes the sign whatever the input: 3 and -3 both
            // become -3. Calling the method twice therefore leaves the values negative and does
            // not flip them back.
            objDetail.SalesQty = -Math.Abs(objDetail.SalesQty);
            objDetail.SalesAmt = -Math.Abs(objDetail.SalesAmt);
            objDetail.ShopAmt = -Math.Abs(objDetail.ShopAmt);
            // Cost is recomputed from the quantity that has just been negated, so it comes out
            // negative as well. With CostPrice 2.5 and SalesQty -3, CostAmt is -7.5000.
            // decimal.Round with no mode rounds midpoints to even.
            objDetail.CostAmt = decimal.Round(objDetail.CostPrice * objDetail.SalesQty, 4);
            if (isReturn)
            {
                // ReturnQty is always stored as a positive number, whatever sign the caller
                // passes. When isReturn is false, ReturnQty is left as it was.
                objDetail.ReturnQty = Math.Abs(returnQty);
            }
        }

        #region 异常订单上传

        /// <summary>
        /// 异常订单改为上传
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateSalesHRemarkUpload(SalesHMaster model)
        {
            // Like Add, this returns an unexecuted command for the caller to run.
            return dal.UpdateSalesHRemarkUpload(model);
        }

        #endregion


        /// <summary>
        /// The header insert is built by the DAL and returned as a command, and nothing is written
        /// until the caller runs it.
        /// </summary>
        public DBSQLCommand Add(SalesHMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Builds the insert for a return header from a SalesHMaster. Like Add, it is returned
        /// without being run.
        /// </summary>
        public DBSQLCommand AddReturn(SalesHMaster model)
        {
            return dal.AddReturn(model);
        }

        /// <summary>
        /// This overload takes the return-specific model type and also leaves execution to the
        /// caller.
        /// </summary>
        public DBSQLCommand Add(SalesHReturnMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Unlike the Add methods, the delete happens at once, and the DAL's success flag is
        /// returned.
        /// </summary>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public string GetMaxSalesNo(string strPOSId,bool IsDisorderSalesNo)
        {
            // isEditCacheNo is always passed as true. IsDisorderSalesNo chooses between the
            // time-plus-random form and the time-plus-sequence form.
            return InnerGetMaxSalesNoBy(strPOSId, IsDisorderSalesNo, true);
        }

        /// <summary>
        /// 获取单据编号(顺序单号)
        /// </summary>
        public string GetMaxSalesNo(string strPOSId)
        {
            // The sequential form is fixed here, so the result is the current time, the POS id and
            // the cached day count plus one.
            return InnerGetMaxSalesNoBy(strPOSId, false, true);
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <param name="IsDisorderSalesNo"></param>
        /// <param name="isEditCacheNo">是否更新全局静态计数</param>
        /// <returns></returns>
        public string GetMaxSalesNo(string strPOSId, bool IsDisorderSalesNo, bool isEditCacheNo)
        {
            return InnerGetMaxSalesNoBy(strPOSId, IsDisorderSalesNo, isEditCacheNo);
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <param name="IsDisorderSalesNo"></param>
        /// <param name="isEditCacheNo">是否更新全局静态计数</param>
        /// <returns></returns>
        private string InnerGetMaxSalesNoBy(string strPOSId, bool IsDisorderSalesNo, bool isEditCacheNo)
        {
            // Empty only as a starting value, since one branch below always assigns a result.
            string strMaxSalesNo = "";
            if (IsDisorderSalesNo)
            {
                // Disorder form: a yyMMddHHmmss timestamp, the POS id and four random digits.
                strMaxSalesNo = GetDisorderSalesNo(strPOSId);
            }
            else
            {
                // Sequential form: the same timestamp and POS id, followed by the cached day count
                // plus one as four digits.
                strMaxSalesNo = GetMaxSalesNos(strPOSId, isEditCacheNo);
            }
            return strMaxSalesNo;
        }

        /// <summary>
        /// <para>小票号</para>
        /// <para>* 按时间排序还是按小票号排序</para>
        /// <para>* 按小票号余额算是否有连续票据</para>
        /// <para>* 每天票据号从0001开始</para>
        /// </summary>
        /// <param name="strPOSId">店铺Id</param>
        /// <param name="strDefaultMealNo">默认票据范围(开始票据)</param>
        /// <param name="strPrefixMealNo">小票号前缀</param>
        /// <param name="strMaxMealNo">默认票据范围(结束票据)</param>
        /// <param name="SalesMaxMealNo">同天小票号最大号</param>
        /// <returns></returns>
        public string GetMaxMealNo(string strPOSId, string strDefaultMealNo, string strPrefixMealNo, string strMaxMealNo, string SalesMaxMealNo)
        {
            // The number is built in stages. A start string is chosen, the cached day count is
            // added to it, and the result is aligned with the stored day maximum. It is then
            // raised to the configured start, wrapped past the maximum, and finally padded and
            // prefixed. strTodayDateTime is not used by these steps.
            string strTodayDateTime = DateTime.Now.ToString("yyMMddHHmmss");
            string strMealNo = string.Empty;

            //此为最小起始号
            if (string.IsNullOrEmpty(strDefaultMealNo))
            {
                // With no configured start, the start is "1" padded to the maximum's width.
                // Maximum "999" gives "001", and with no maximum the start is "0001".
                if (!string.IsNullOrEmpty(strMaxMealNo))
                {
                    int strMaxMealNoLength = strMaxMealNo.Length;
                    strMealNo = "1";
                    strMealNo = strMealNo.PadLeft(strMaxMealNoLength, '0');
                }
                else
                {
                    strMealNo = "0001";
                }
            }
            else
            {
                strMealNo = strDefaultMealNo;
            }

            // AccMealNp holds the numeric candidate through every stage. AccMealNp_1 is the final
            // copy that gets formatted.
            int AccMealNp = 0;
            int AccMealNp_1 = 0;

            // The first call loads the day count and caches it. Later calls add the cached count
            // to the start number without going back to the database.
            if (nDayMaxNo == null)
            {
                // The day count is cached here for GetMaxSalesNos and GetMaxSalesNosExend too,
                // whichever method runs first. Once loaded, it is reused even if a later call
                // passes a different strPOSId.
                nDayMaxNo = dal.GetMaxSalesNo(strPOSId);
                int tempSalesNo = DataParse.GetInt(strMealNo);
                // With start "0001" and 12 receipts today, the candidate is 13. The cache is not
                // incremented, so repeated calls give the same candidate until SalesMaxMealNo
                // moves it.
                AccMealNp = DataParse.GetInt(tempSalesNo + nDayMaxNo);
            }
            else
            {
                AccMealNp = DataParse.GetInt(strMealNo) + nDayMaxNo.GetValueOrDefault();
            }

            //前缀是否为空
            if (!string.IsNullOrEmpty(strPrefixMealNo))
            {
                // SalesMaxMealNo is the day's highest stored number, and it is used only when the
                // caller supplies it.
                if (!string.IsNullOrEmpty(SalesMaxMealNo))
                {
                    int SalesMaxMealNoLength = SalesMaxMealNo.Length;
                    // With no maximum, a width of 4 is assumed, the same width used for padding at
                    // the end.
                    int strMaxMealNoLength = string.IsNullOrEmpty(strMaxMealNo) ? 4 : strMaxMealNo.Length;
                    // A stored number longer than the maximum is taken to include the prefix,
                    // which is cut off before parsing. With prefix "A" and maximum "999", the
                    // value "A012" becomes "012", so the next number is 13.
                    if (SalesMaxMealNoLength > strMaxMealNoLength)
                    {
                        SalesMaxMealNo = SalesMaxMealNo.Substring(strPrefixMealNo.Length, SalesMaxMealNoLength - strPrefixMealNo.Length);
                    }
                    // If the stored maximum is not exactly one below the candidate, the stored
                    // value wins. Candidate 13 with stored 20 gives 21, stored 12 leaves 13, and
                    // stored 5 lowers the candidate to 6.
                    int tempSalesMaxMaxMealNo = DataParse.GetInt(SalesMaxMealNo);
                    if ((AccMealNp - 1) != tempSalesMaxMaxMealNo)//可能为添加数据后 获取后一个 小票号的值
                    {
                        AccMealNp = tempSalesMaxMaxMealNo + 1;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(SalesMaxMealNo))
                {
                    // Without a prefix, the stored number is parsed as it is, with nothing cut
                    // off.
                    int tempSalesMaxMaxMealNo = DataParse.GetInt(SalesMaxMealNo);
                    if ((AccMealNp - 1) != tempSalesMaxMaxMealNo)//可能为添加数据后 获取后一个 小票号的值
                    {
                        AccMealNp = tempSalesMaxMaxMealNo + 1;
                    }
                }
            }

            // The result never goes below the configured start number.
            if (!string.IsNullOrEmpty(strDefaultMealNo))
            {

                // Example: with start "0100" and a computed candidate of 7, the candidate becomes
                // 100.
                int AccMealNp2 = DataParse.GetInt(strDefaultMealNo);
                if (AccMealNp < AccMealNp2)
                {
                    AccMealNp = DataParse.GetInt(AccMealNp2);
                }
            }

            // Past the maximum, numbering wraps back to the start. With maximum "999", a computed
            // 1000 becomes 1 again, or becomes the default start if one is set.
            if (!string.IsNullOrEmpty(strMaxMealNo))
            {
                int mealNo = DataParse.GetInt(strMaxMealNo);

                // Only a value strictly greater than the maximum wraps. A candidate equal to the
                // maximum, such as 999 with "999", is still issued.
                if (AccMealNp > mealNo)//总小票号 大于 规定的值时 
                {
                    //此为最小起始号
                    if (string.IsNullOrEmpty(strDefaultMealNo))
                    {
                        if (!string.IsNullOrEmpty(strMaxMealNo))
                        {
                            // The restart value follows the same rule as the start at the top: "1"
                            // padded to the maximum's width, unless a configured start exists.
                            int strMaxMealNoLength = strMaxMealNo.Length;
                            strMealNo = "1";
                            strMealNo = strMealNo.PadLeft(strMaxMealNoLength, '0');
                        }
                        else
                        {
                            strMealNo = "0001";
                        }
                    }
                    else
                    {
                        strMealNo = strDefaultMealNo;
                    }

                    // After wrapping, the candidate is the start number itself, for example 1,
                    // with no day count added.
                    AccMealNp = DataParse.GetInt(strMealNo);
                }
            }

            AccMealNp_1 = AccMealNp;

            // When the value is zero or less, no formatting is done and the unpadded start string
            // is returned as it is.
            if (AccMealNp_1 > 0)
            {
                if (!string.IsNullOrEmpty(strPrefixMealNo))
                {
                    if (!string.IsNullOrEmpty(strMaxMealNo))
                    {
                        int strMaxMealNoLength = strMaxMealNo.Length;
                        // The prefix is not counted in the padding width. Prefix "A" with maximum
                        // "999" and value 7 gives "A007".
                        strMealNo = strPrefixMealNo + AccMealNp_1.ToString().PadLeft(strMaxMealNoLength, '0');
                    }
                    else
                    {
                        // With no maximum the width is 4, so prefix "B" and value 42 give "B0042".
                        strMealNo = strPrefixMealNo + AccMealNp_1.ToString().PadLeft(4, '0');
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(strMaxMealNo))
                    {
                        int strMaxMealNoLength = strMaxMealNo.Length;
                        // Maximum "99999" and value 42 give "00042". PadLeft only adds zeros and
                        // never cuts digits.
                        strMealNo = AccMealNp_1.ToString().PadLeft(strMaxMealNoLength, '0');
                    }
                    else
                    {
                        // With neither prefix nor maximum, 42 gives "0042".
                        strMealNo = AccMealNp_1.ToString().PadLeft(4, '0');
                    }
                }
            }
            return strMealNo;
        }
        /// <summary>
        /// 查询销售
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetSalesByTop10(string strKeyword)
        {
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            String StrWhere = string.Empty;
            if (!string.IsNullOrEmpty(strKeyword))
            {
                // LIKE uses '^' as its escape character, so the keyword is passed through
                // ReplaceSQLiteCharacters before it is wrapped in %.
                StrWhere = " AND SalesNo LIKE @SalesNo  ESCAPE '^'  ";
                // The % signs on both sides let the keyword match anywhere in SalesNo.
                plist.Add(new SQLiteParameter("@SalesNo", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
            }

            // The size is fixed at 10 and only the first page is ever read (offset 0).
            int pageSize = 10;

            // ORDER BY and LIMIT are added to the end of the filter text itself, so no condition
            // may be appended to StrWhere after this line. Rows come newest first by createdTime.
            StrWhere += string.Format(" order by createdTime desc limit {0} offset 0 ", pageSize);


            return GetModelList(StrWhere, plist.ToArray());
        }

        /// <summary>
        /// 下载本地数据
        /// </summary>
        /// <param name="isBillQty">是否控制单据条数</param>
        /// <returns></returns>
        public ResultModel<List<SalesHMaster>> GetResultMoudle(string strKeyword, string begin, string end, int pageSize, int pageIndex, bool isBillQty, int baseBillQty,bool isEtStore = false)
        {
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            string StrWhere = string.Empty;
            // The keyword filter is skipped for null or empty input, and then all receipts
            // qualify.
            if (!string.IsNullOrEmpty(strKeyword))
            {
                StrWhere = "AND SalesNo LIKE @SalesNo ESCAPE '^' ";
                plist.Add(new SQLiteParameter("@SalesNo", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
            }
            // The time filter is applied only when both ends are given. A single bound is ignored.
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                // BETWEEN includes both ends. begin and end are bound as the caller passes them,
                // with no reformatting.
                StrWhere += "AND SalesTime BETWEEN @begin AND @end ";
                plist.Add(new SQLiteParameter("@begin", begin));
                plist.Add(new SQLiteParameter("@end", end));
            }

            if (isEtStore)
            {
                // Only receipts whose electronic voucher status column holds '1' are kept.
                StrWhere += "AND IsEtStoreElecSuccess = '1' ";
            }

            // When no filter was added, null is passed rather than an empty array.
            SQLiteParameter[] parameter = plist.Count > 0 ? plist.ToArray() : null;

            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();


            // With isBillQty, baseBillQty acts as a cap on how many receipts the count and the
            // pages may cover.
            if (isBillQty)
            {
                // baseBillQty goes to the DAL through the params array, so the total reported is
                // the capped one.
                result.TTLCount = GetRecordCount(StrWhere, parameter, baseBillQty);

                // A page larger than the cap is shrunk to the cap. Example: a cap of 50 with a
                // page size of 100 returns at most 50 rows.
                if (pageSize > baseBillQty)
                {
                    // The cap replaces the page size, and an empty cap array is sent because the
                    // page itself is already limited.
                    result.Data = GetSalesListByPage(StrWhere, parameter, baseBillQty, pageIndex, new int[] { });
                }
                else if (isBillQty)
                {
                    // Beyond the first page, the cap is passed on to the DAL so that later pages
                    // stay inside the capped set.
                    if (pageIndex > 1)
                    {
                        result.Data = GetSalesListByPage(StrWhere, parameter, pageSize, pageIndex, new int[] { baseBillQty });
                    }
                    else
                    {
                        // Page 1 with a page size at or under the cap cannot go past the cap, so
                        // no cap is passed.
                        result.Data = GetSalesListByPage(StrWhere, parameter, pageSize, pageIndex, new int[] { });
                    }
                }
                else
                {
                    result.Data = GetSalesListByPage(StrWhere, parameter, pageSize, pageIndex, new int[] { });
                }
            }
            else
            {
                // Without the cap, the full matching count and an ordinary page are returned.
                result.TTLCount = GetRecordCount(StrWhere, parameter);
                result.Data = GetSalesListByPage(StrWhere, parameter, pageSize, pageIndex, new int[] { });
            }

            return result;
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="billqty"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetSalesListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, params int[] billqty)
        {
            // An empty billqty array means the DAL applies no cap. One value carries the cap that
            // GetResultMoudle uses.
            DataSet ds = dal.GetSalesListByPage(strWhere, parameter, pageSize, pageIndex, billqty);
            // The DAL is expected to return at least one table. An empty table maps to an empty
            // list through DataTableToListSales.
            return DataTableToListSales(ds.Tables[0]);
        }

        /// <summary>
        /// Daily report over the date part of SalesDate, with a totals row added by SetCountRow.
        /// </summary>
        public ResultModel<DataSet> GetListForSaleHDayList(String startTime, String endTime, int pageSize, int index, String dbStr)
        {
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            string StrWhere = string.Empty;
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(startTime))
            {
                // date() drops the time of day, so a sale made late on the end date still passes
                // the end filter.
                StrWhere += " and date(SalesDate) >= @startTime ";
                plist.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {

                StrWhere += " and date(SalesDate ) <= @endTime ";
                plist.Add(new SQLiteParameter("@endTime", endTime));
            }
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count is taken first because the total-row decision below depends on TTLCount.
            result.TTLCount = GetDayCountRecord(StrWhere, plist.ToArray(), dbStr);
            // GetInstance() returns this same singleton, so this is the same dal field used
            // elsewhere in the method.
            result.Data = GetInstance().dal.GetDayCountListByPage(StrWhere, plist.ToArray(), pageSize, index, dbStr);
            DataTable dt = null;

            // Grand totals are fetched only when this is the last page and it is not the first
            // page. Example: page size 20, page 3 and 45 rows gives 60 ≥ 45, so totals are
            // fetched. On page 1, dt stays null.
            if ((pageSize * index) >= result.TTLCount && index > 1)
            {
                dt = dal.GetDayCountTTLCount(StrWhere, plist.ToArray(), dbStr);
            }
            // SalesDate is the label column of the totals row, and the listed columns are the ones
            // summed.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dt, "SalesDate",
                  new string[] { "TotalAmt", "TotalQty", "SalesQty", "VoidQty", "ReturnQty", "VoidAmt", "SalesNum", "VoidNum", "SalesAmt", "ReturnAmt", "DataCount", "ReturnNum" });
            // The returned DataSet's first table now includes the row added by SetCountRow.
            return result;
        }
        /// <summary>
        /// Monthly report. The row count compares SalesDate directly, while the page query compares
        /// the year-month text ("%Y-%m"), so startTime and endTime are expected in the year-month
        /// form.
        /// </summary>
        public ResultModel<DataSet> GetListForSaleHMonList(String startTime, String endTime, int pageSize, int index, String dbStr)
        {
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            string StrWhere = string.Empty;
            List<SQLiteParameter> plist = new List<SQLiteParameter>();


            if (!string.IsNullOrEmpty(startTime))
            {
                // At this stage SalesDate is compared with the raw input text, and this filter is
                // used only for the row count.
                StrWhere += " and SalesDate  >= @startTime ";
                plist.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                StrWhere += " and SalesDate <= @endTime ";
                plist.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // TTLCount comes from the raw-date filter, before the filter is rebuilt in year-month
            // form.
            result.TTLCount = GetMonCountRecord(StrWhere, plist.ToArray(), dbStr);

            // The filter is rebuilt in year-month form for the page query after the count has been
            // taken.
            StrWhere = string.Empty;
            if (!string.IsNullOrEmpty(startTime))
            {
                // Servers of type MSSQLServer take the date_format syntax, and every other type
                // takes SQLite's strftime.
                if (SQLHelper.DBType == DBSQLType.MSSQLServer)
                {
                    StrWhere += " and date_format(SalesDate,'%Y-%m')  >= @startTime ";
                }
                else
                {
                    StrWhere += " and strfTime('%Y-%m',SalesDate) >= @startTime ";
                }

                plist.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                if (SQLHelper.DBType == DBSQLType.MSSQLServer)
                {
                    StrWhere += " and date_format(SalesDate,'%Y-%m') <= @endTime ";
                }
                else
                {
                    StrWhere += " and strfTime('%Y-%m',SalesDate ) <= @endTime ";
                }

                plist.Add(new SQLiteParameter("@endTime", endTime));
            }
            // The page query uses the rebuilt year-month filter and the parameter list that now
            // holds both sets of additions.
            result.Data = GetInstance().dal.GetMonCountListByPage(StrWhere, plist.ToArray(), pageSize, index, dbStr);

            DataTable dt = null;

            if ((pageSize * index) >= result.TTLCount && index > 1)
            {
                dt = dal.GetDayCountTTLCount(StrWhere, plist.ToArray(), dbStr);
            }
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dt, "SalesDate",
                  new string[] { "totalAmt", "TotalQty", "SalesQty", "VoidQty", "ReturnQty", "VoidAmt", "SalesNum", "VoidNum", "SalesAmt", "ReturnAmt", "DataCount", "ReturnNum" });
            // The totals row is labelled in SalesDate and sums the listed columns, the first of
            // them spelled "totalAmt" here.
            return result;
        }

        /// <summary>
        /// 业务机查询单据
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetVoidSalesByTop10(DateTime? handOverSTime, String POSId, string strDocNo)
        {
            // Sales ('S'), 'R' and 'W' receipts qualify, and headers already named by a return or
            // void receipt are left out.
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            // Ifnull turns NULL ids into '' so that NOT IN still matches rows. In SQL, a NULL in a
            // NOT IN list makes the test fail for every row.
            String StrWhere = " AND SalesType IN ('S','R','W') AND Id NOT IN (SELECT Ifnull(ReturnSalesId,'') id FROM POS_SalesH WHERE SalesType='R') \r\n" +
                                "                                AND Id NOT IN (SELECT Ifnull(VoidSalesId,'') id  FROM POS_SalesH WHERE SalesType='V' )  AND POSId=@POSId  ";
            // POSId is always bound, and a null POSId matches no row, because SQL equality with
            // NULL is never true.
            plist.Add(new SQLiteParameter("@POSId", POSId));

            //限销售时间范围
            if (handOverSTime != null)
            {
                StrWhere += " AND createdTime>=@createdTime ";
                // The handover time is sent as text in the sortable yyyy-MM-dd HH:mm:ss form, to
                // be compared with createdTime.
                plist.Add(new SQLiteParameter("@createdTime", handOverSTime.GetValueOrDefault().ToString("yyyy-MM-dd HH:mm:ss")));
            }

            if (!string.IsNullOrEmpty(strDocNo))
            {
                // The same keyword is matched against both the receipt number and the serial
                // number.
                StrWhere += " AND (SalesNo LIKE @SalesNo ESCAPE '^' or SerialNum LIKE @SalesNo ESCAPE '^') ";
                plist.Add(new SQLiteParameter("@SalesNo", "%" + Utils.ReplaceSQLiteCharacters(strDocNo) + "%"));
            }

            // The ten newest matches by createdTime, first page only.
            StrWhere += string.Format("order by createdTime desc limit {0} offset 0", 10);


            return GetModelList(StrWhere, plist.ToArray());
        }

        /// <summary>
        /// 根据ID查询对应数据
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public SalesHMaster GetModel(string Id)
        {
            // The parameter is declared as a 50-character string before its value is set.
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", DbType.String, 50) };
            parameters[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            List<SalesHMaster> posSales = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first mapped row is returned. An empty table or an empty mapping gives
                // null.
                posSales = dal.DataTableToList(ds.Tables[0]);
                if (posSales != null && posSales.Count > 0)
                    return posSales[0];
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Callers in this class pass filters that begin with " AND", and parameters may be null.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// Paged receipt list with optional filters and a totals row. Only the receipt-number
        /// keyword is escaped for LIKE, and the other filters are matched exactly.
        /// </summary>
        public ResultModel<DataSet> GetListForSaleHList(String salesNo, String staffId, string saleType, String startTime, String endTime, String custCode, String posId, int pageSize, int index, String strSalesmanId, string dbStr)
        {
            salesNo = Utils.ReplaceSQLiteCharacters(salesNo);
            string StrWhere = string.Empty;
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            // The keyword is matched against both salesNo and serialNum through one parameter.
            if (!string.IsNullOrEmpty(salesNo))
            {
                StrWhere += " and ( salesNo like @salesNo ESCAPE '^' OR serialNum like @salesNo ESCAPE '^' ) ";
                plist.Add(new SQLiteParameter("@salesNo", "%" + salesNo + "%"));
            }
            if (!string.IsNullOrEmpty(staffId))
            {
                // staffId is compared with the CashierId column.
                StrWhere += " and ( CashierId = @CashierId  ) ";
                plist.Add(new SQLiteParameter("@CashierId", staffId));
            }


            if (!string.IsNullOrEmpty(saleType))
            {
                StrWhere += " and ( SalesType = @SalesType  ) ";
                plist.Add(new SQLiteParameter("@SalesType", saleType));
            }

            if (!string.IsNullOrEmpty(startTime))
            {
                // The time bounds apply to SalesTime and may be given one at a time, unlike
                // GetResultMoudle.
                StrWhere += " and SalesTime >= @startTime ";
                plist.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {

                StrWhere += " and SalesTime <= @endTime ";
                plist.Add(new SQLiteParameter("@endTime", endTime));
            }
            if (!string.IsNullOrEmpty(custCode))
            {
                StrWhere += " and CustCode = @custCode ";
                plist.Add(new SQLiteParameter("@custCode", custCode));
            }
            if (!string.IsNullOrEmpty(posId))
            {
                StrWhere += " and POSId = @posId ";
                plist.Add(new SQLiteParameter("@posId", posId));
            }
            if (!string.IsNullOrEmpty(strSalesmanId))
            {
                // Only the SalesmanId1 column is checked for the salesperson.
                StrWhere += " and SalesmanId1 = @SalesmanId1 ";
                plist.Add(new SQLiteParameter("@SalesmanId1", strSalesmanId));
            }
            ResultModel<DataSet> result = new ResultModel<DataSet>();


            // dbStr is passed through so that the DAL can pick the server type for the count.
            DataTable tableCount = dal.GetRecordCount_Statist(StrWhere, plist.ToArray(), dbStr);
            // The count table is expected to hold one row with a "recordCount" column.
            result.TTLCount = Convert.ToInt32(tableCount.Rows[0]["recordCount"]);

            // The page is read with the same filter and parameters as the count, so TTLCount and
            // the page agree.
            result.Data = GetInstance().dal.GetListByPage(StrWhere, plist.ToArray(), pageSize, index, dbStr);
            DataTable dt = null;

            // As in the daily report, grand totals are loaded only for a last page that is not
            // page 1.
            if ((pageSize * index) >= result.TTLCount && index > 1)
            {
                // The grand-total table is the one SetCountRow uses for its summary row on the
                // last page.
                dt = dal.GetTTLCountDT(StrWhere, plist.ToArray(), dbStr);
            }
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dt, "SalesNo",
                  new string[] {  "RetailAmt", "salesAmt", "TTLDiscAmt", "DiscountAmt", "VIPDiscAmt", "payAmt", "changeAmt",
                      "FullMarkdownAmt","RoundAmt","SingleTTLDiscAmt","FullOrderTTLDiscAmt"});
            return result;
        }

        /// <summary>
        /// 根据会员统计查询销售列表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="custCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="index"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetListForCustSaleHList(String startTime, String endTime, String custCode, int pageSize, int index, String strSalesmanId, string dbStr)
        {
            // None of these inputs is escaped, and the member filter is an exact match rather than
            // LIKE.
            string StrWhere = string.Empty;
            List<SQLiteParameter> plist = new List<SQLiteParameter>();

            if (!string.IsNullOrEmpty(startTime))
            {
                StrWhere += " and SalesTime >= @startTime ";
                plist.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                StrWhere += " and SalesTime <= @endTime ";
                plist.Add(new SQLiteParameter("@endTime", endTime));
            }

            if (!string.IsNullOrEmpty(custCode))
            {
                // One input is matched against either the member code or the member name.
                StrWhere += " and (CustCode = @custCode or CustName = @custCode) ";
                plist.Add(new SQLiteParameter("@custCode", custCode));
            }

            if (!string.IsNullOrEmpty(strSalesmanId))
            {
                StrWhere += " and SalesmanId1 = @SalesmanId1 ";
                plist.Add(new SQLiteParameter("@SalesmanId1", strSalesmanId));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();

            // The member count reads the same recordCount column as the receipt list.
            DataTable tableCount = dal.GetRecordCountCust_Statist(StrWhere, plist.ToArray(), dbStr);
            result.TTLCount = Convert.ToInt32(tableCount.Rows[0]["recordCount"]);

            result.Data = GetInstance().dal.GetCustListByPage(StrWhere, plist.ToArray(), pageSize, index, dbStr);
            DataTable dt = null;

            if ((pageSize * index) >= result.TTLCount && index > 1)
            {
                // Totals are only fetched under the same last-page, not-first-page rule as the
                // other reports.
                dt = dal.GetCustTTLCountDT(StrWhere, plist.ToArray(), dbStr);
            }
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dt, "CustCode",
                  new string[] { "RetailAmt", "SalesAmt", "DiscountAmt", "VIPDiscAmt", "FullMarkdownAmt", "TTLDiscAmt", "RoundAmt", "PayAmt", "ChangeAmt", "SingleTTLDiscAmt", "FullOrderTTLDiscAmt" });
            // The totals row is labelled in CustCode.
            return result;
        }

        /// <summary>
        /// 查询销售头档与明细
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SalesHMaster>> GetSaleHAndDetailList(int pageSize, int pageIndex)
        {
            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();

            // Only headers whose postype is 'A' are listed.
            strWhere = string.Format(" and postype='A' ");
            // The count and the page share the filter and bind no parameters. The page gets "" as
            // its server type.
            result.TTLCount = dal.GetRecordCount(strWhere, null);
            DataSet ds = dal.GetListByPage(strWhere, null, pageSize, pageIndex, "");
            if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // JsonFile<SalesHMaster>.TableToList does this mapping, not the DAL mapper used
                // elsewhere in the class.
                result.Data = JsonFile<SalesHMaster>.TableToList(ds.Tables[0]);
                // Details for every header on the page come back from one query. ?? supplies an
                // empty list when none are found, so FindAll below always has a list to search.
                List<SalesDetailMaster> details = GetSaleDetailList(ds.Tables[0]) ?? new List<SalesDetailMaster>();
                // Each header gets the details with a matching SalesNo. A header with none gets an
                // empty list, not null.
                result.Data.ForEach(p => p.salesDetailMasterslist = details.FindAll(d => d.SalesNo == p.SalesNo));
            }

            // When the page is empty, Data is left unassigned and only TTLCount is set.
            return result;
        }

        /// <summary>
        /// 查询销售头档与明细
        /// </summary>
        /// <param name="dt">销售头档</param>
        /// <returns></returns>
        private List<SalesDetailMaster> GetSaleDetailList(DataTable dt)
        {
            DataTable dtTemp = new DataTable("POS_SalesDetail");
            if (dt != null && dt.Rows.Count > 0)
            {
                List<string> list = new List<string>();

                // Every header's SalesNo is collected for the IN list.
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(dr["SalesNo"].ToString());
                }
                // The numbers are joined as quoted literals, so "a" and "b" give ('a','b').
                // Sorting by createdTime, newest first, is added to the same text.
                string strWhere = " and A.SalesNo in ('" + string.Join("','", list.ToArray()) + "') order by A.createdTime desc ";
                StringBuilder strSql = new StringBuilder();
                // When SingleTTLDiscAmt > 0, VIPDiscAmt already holds the line total. Otherwise it
                // is per unit and is multiplied by quantity, so 2.00 × 3 units gives 6.00.
                strSql.Append("SELECT CASE WHEN a.SingleTTLDiscAmt > 0 THEN a.VIPDiscAmt * 1.0 ELSE a.VIPDiscAmt * a.SalesQty END TTLVIPDiscAmt, A.id,A.SalesNo,date(A.SalesDate) SalesDate,time(C.SalesTime) SalesTime,A.ItemCode,A.ItemName,A.RetailPrice,A.SalesPrice,A.SalesQty,A.SalesAmt,CASE WHEN a.SingleTTLDiscAmt > 0 THEN a.VIPDiscAmt * 1.0 ELSE a.VIPDiscAmt * a.SalesQty END VIPDiscAmt,A.VIPPrice,A.FullMarkdownAmt,A.DiscountAmt,A.TTLDiscAmt,A.SingleDiscAmt,A.DiscuntType, A.DeductValue,CASE A.DeductType WHEN 'N' THEN '不提成' WHEN 'R' THEN '按比例' WHEN 'M' THEN '按金额' END DeductType,A.Specificateion,A.UnitName,CASE A.IsStock WHEN 1 THEN '是' ELSE '否' END IsStock FROM POS_SalesDetail A LEFT JOIN POS_Item B ON A.ItemId = B.Id LEFT JOIN POS_SalesH C ON A.salesId = C.Id WHERE A.IsDelete=0 ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(strWhere);
                }

                // This runs through SQLHelper directly, not through the DAL, with no parameters
                // bound.
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Rows are mapped by the detail DAL into SalesDetailMaster objects.
                    return salesDetailDAL.DataTableToListDetails(ds.Tables[0]);
                }
            }
            // null when the header table is empty or the detail query returns no rows.
            return null;
        }
        /// <summary>
        /// 获取StrWhere SQL语句条件下的百货销售小票总数，dbstr是服务器类型
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter, params int[] billqty)
        {
            // billqty is forwarded to the DAL, and an empty array counts without a cap.
            return dal.GetRecordCount(strWhere, parameter, billqty);
        }

        /// <summary>
        /// 获取StrWhere SQL语句条件下的销售小票总数(销售统计日报控制),dbstr是服务器类型
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetDayCountRecord(string strWhere, SQLiteParameter[] parameter, String dbstr)
        {
            // Server-type-aware count for the daily report. It is called before the page is read.
            return dal.GetDayCountRecord(strWhere, parameter, dbstr);
        }

        /// <summary>
        /// 获取StrWhere SQL语句条件下的销售小票总数(销售统计月报控制) ,dbstr是服务器类型
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetMonCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Server-type-aware count for the monthly report.
            return dal.GetMonCountRecord(strWhere, parameter, dbStr);
        }

        public List<SalesHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // The first table of the DAL result is mapped straight to SalesHMaster objects.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据会员查询会员销售总额
        /// </summary>
        /// <param name="custId"></param>
        /// <returns></returns>
        public int GetCustCount(String custId)
        {
            // The result is a count of receipt headers for the member, read from recordCount, and
            // not an amount.
            SQLiteParameter[] parameters = { new SQLiteParameter("@CustId", DbType.String, 30) };
            parameters[0].Value = custId;

            string StrWhere = " AND CustId = @CustId ";

            // "" is passed as the server type.
            DataTable table = dal.GetRecordCount_Statist(StrWhere, parameters, "");
            if (table == null || table.Rows.Count == 0)
            {
                return 0;
            }
            // 0 when the table is null or has no rows.
            return ConvertData.GetIntValue(table.Rows[0]["recordCount"]);
        }

        /// <summary>
        /// 查询SalesH小票号
        /// </summary>
        /// <param name="salesNo"></param>
        /// <returns></returns>
        public Int32 GetCountSalesH(string salesNo)
        {
            // The count of headers with this receipt number is read from the countNum column, and
            // 0 when no row comes back.
            DataTable table = dal.GetCountSalesH(salesNo);
            if (table == null || table.Rows.Count == 0)
            {
                return 0;
            }
            return ConvertData.GetIntValue(table.Rows[0]["countNum"]);
        }
        /// <summary>
        /// 获取查询会员退货总单总数
        /// </summary>
        /// <param name="custId"></param>
        /// <returns></returns>
        public int GetSalesCountR(String custId)
        {
            // The value passed in is compared with ReturnSalesId, so this counts return headers
            // that reference it.
            SQLiteParameter[] parameters = { new SQLiteParameter("@ReturnSalesId", DbType.String, 50) };
            parameters[0].Value = custId;

            string StrWhere = " AND ReturnSalesId = @ReturnSalesId ";

            DataTable table = dal.GetRecordCountR_Sales(StrWhere, parameters);
            if (table == null || table.Rows.Count == 0)
            {
                return 0;
            }
            return ConvertData.GetIntValue(table.Rows[0]["countNum"]);
        }
        /// <summary>
        /// 获取查询会员退货总单总数
        /// </summary>
        /// <param name="custId"></param>
        /// <returns></returns>
        public int GetSalesCountV(String custId)
        {
            // The value is compared with VoidSalesId, so this counts void headers that reference
            // it.
            SQLiteParameter[] parameters = { new SQLiteParameter("@VoidSalesId", DbType.String, 50) };
            parameters[0].Value = custId;

            string StrWhere = " AND VoidSalesId = @VoidSalesId ";

            DataTable table = dal.GetRecordCountV_Sales(StrWhere, parameters);
            if (table == null || table.Rows.Count == 0)
            {
                return 0;
            }
            return ConvertData.GetIntValue(table.Rows[0]["countNum"]);
        }

        /// <summary>
        /// Always returns a list, which is empty for a null or empty table.
        /// </summary>
        public List<SalesHMaster> DataTableToList(DataTable dt)
        {
            // Null and empty tables are never passed to the DAL mapper.
            List<SalesHMaster> posDatas = new List<SalesHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                posDatas = dal.DataTableToList(dt);
            }
            return posDatas;
        }

        public List<SalesHExtMaster> DataTableToListSalesHExt(DataTable dt)
        {
            // Same guard as DataTableToList, for the extended header model.
            List<SalesHExtMaster> posDatas = new List<SalesHExtMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                posDatas = dal.DataTableToListSalesHExt(dt);
            }
            return posDatas;
        }
        
        public List<SalesHMaster> DataTableToListSales(DataTable dt)
        {
            // Same guard, using the DAL's sales mapping.
            List<SalesHMaster> posDatas = new List<SalesHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                posDatas = dal.DataTableToListSales(dt);
            }
            return posDatas;
        }

        /// <summary>
        /// 根据单号查出销售头档
        /// </summary>
        /// <param name="strSalesNo"></param>
        /// <returns></returns>
        public SalesHMaster GetModelBySalesNo(string strSalesNo)
        {
            // The number is matched against SalesNo or SerialNum, and headers named by a void
            // receipt are left out.
            SQLiteParameter[] parameters = { new SQLiteParameter("@SalesNo", DbType.String, 50) };
            parameters[0].Value = strSalesNo;
            string strWhere = " AND (SalesNo=@SalesNo OR SerialNum=@SalesNo) AND Id NOT IN (SELECT VoidSalesId FROM POS_SalesH WHERE SalesType='V') ";
            List<SalesHMaster> posDatas = GetModelList(strWhere, parameters);
            if (posDatas != null && posDatas.Count > 0)
            {
                // The first match is returned, and null when there is none.
                return posDatas[0];
            }
            return null;
        }
        /// <summary>
        /// 验证此小票是否允许作废
        /// </summary>
        /// <param name="strSalesId"></param>
        /// <returns></returns>
        public bool GetAllowVoidSalesDoc(string strSalesId)
        {
            // A sale may be voided only if no 'V' header already names it in VoidSalesId. An
            // unknown id therefore gives true.
            SQLiteParameter[] parameters = { new SQLiteParameter("@VoidSalesId", DbType.String, 50) };
            parameters[0].Value = strSalesId;
            string strWhere = " AND VoidSalesId=@VoidSalesId AND SalesType='V' ";
            if (dal.GetRecordCount(strWhere, parameters) > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any non-zero remainder counts as odd, so -3 gives -1 and returns true.
        /// </summary>
        public bool IsOdd(int n)
        {
            //return true==奇數,false==偶數 
            return Convert.ToBoolean(n % 2);
        }

        /// <summary>
        /// 根据销售单id查询会员id
        /// </summary>
        /// <param name="SalesId"></param>
        /// <returns></returns>
        public String GetListByIdCustId(string SalesId)
        {
            // Looks up a header by id through the overload below and returns its CustId.
            string StrWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            // This filter has no leading AND, unlike the filters passed to GetList, so it suits
            // GetListByIdCustId.
            StrWhere = @" Id=@SalesId";
            parameters = new SQLiteParameter[]{
                                      new SQLiteParameter("@SalesId", DbType.String, 30)
                                  };
            // The id is passed through ReplaceSQLiteCharacters before it is bound.
            parameters[0].Value = Utils.ReplaceSQLiteCharacters(SalesId);

            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();

            result.Data = GetInstance().GetListByIdCustId(StrWhere, parameters);

            // An empty string is returned when no row matches or the member id is empty.
            if (result.Data.Count > 0 && !string.IsNullOrEmpty(result.Data[0].CustId))
            {
                return result.Data[0].CustId.ToString();
            }

            return "";
        }

        /// <summary>
        /// 查询返回总数用于现金对账
        /// </summary>
        /// <param name="SalesId"></param>
        /// <returns></returns>
        public decimal GetReturnAmt(String SalesId)
        {
            // The sale id is bound to ReturnSalesId, and PayAmt is read from the first returned
            // row.
            SQLiteParameter[] parameters = { new SQLiteParameter("@ReturnSalesId", DbType.String, 50) };
            parameters[0].Value = SalesId;

            string StrWhere = " AND ReturnSalesId = @ReturnSalesId ";

            DataTable table = dal.GetReturnAmt(StrWhere, parameters);
            if (table == null || table.Rows.Count == 0)
            {
                return decimal.Zero;
            }
            // decimal.Zero when the DAL returns no table or no rows.
            return ConvertData.GetDecimalValue(table.Rows[0]["PayAmt"]);
        }

        /// <summary>
        /// 根据会员id查询会员
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetListByIdCustId(string strWhere, SQLiteParameter[] parameter)
        {
            // Both callers in this class pass a filter with no leading AND. Empty tables become an
            // empty list.
            DataSet ds = dal.GetListByIdCustId(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 得到满足上传条件的销售数据(当月)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetSalesIsUpload(string strWhere, SQLiteParameter[] parameter)
        {
            return null;
        }


        /// <summary>
        /// 根据单号查出销售头档 用于上传
        /// </summary>
        /// <param name="strWhere">单号</param>
        /// <returns></returns>
        public SalesHMaster GetSalesHBySalesNo(string strWhere, SQLiteParameter[] parameter)
        {
            // Despite its name, strWhere holds the receipt number itself.
            SalesHMaster SalesH = null;

            if (!string.IsNullOrEmpty(strWhere))
            { 
                List<SQLiteParameter> plist = new List<SQLiteParameter>();
                if (parameter != null)
                {
                    // Parameters from the caller are kept alongside the one added here.
                    plist.AddRange(parameter);
                }
                plist.Add(new SQLiteParameter("@UploadSalesNo", strWhere));
                // The caller's text is replaced by an equality filter on the bound number.
                strWhere = " and salesNo=@UploadSalesNo ";

                DataSet ds = dal.GetList(strWhere, plist.ToArray());
                if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    // The first matching header is returned. The method returns null for an empty
                    // number or when nothing is found.
                    SalesH = DataTableToList(ds.Tables[0])[0];
                }
            }

            return SalesH;
        }

        /// <summary>
        /// 获取无序小票号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public String GetDisorderSalesNo(string strPOSId)
        {
            // The timestamp has 12 digits: two-digit year, month, day, hour, minute and second.
            string strCurrTime = DateTime.Now.ToString("yyMMddHHmmss");

            // Random.Next excludes its upper bound, so the value lies between 1 and 9998.
            string strRandom = new Random().Next(1, 9999).ToString();
            string strRandomN = "";
            // Left-pads to four digits, so 7 becomes "0007" and 45 becomes "0045".
            switch (strRandom.Length)
            {
                case 1: 
                    strRandomN = "000" + strRandom;
                    break;
                case 2:
                    strRandomN = "00" + strRandom;
                    break;
                case 3:
                    strRandomN = "0" + strRandom;
                    break;
                default:
                    strRandomN = strRandom;
                    break;
            }
            // The result is the timestamp, then the POS id, then the four digits. With POS id "01"
            // and random 7, the last six characters are "010007".
            string strNO = strCurrTime + strPOSId + strRandomN;

            return strNO;
        }

        /// <summary>
        /// 批次获取单据编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public int GetMaxSalesNoCount(string strPOSId)
        {
            // Reads the day count straight from the DAL and leaves the nDayMaxNo cache untouched.
            return dal.GetMaxSalesNo(strPOSId);
        }


        /// <summary>
        /// 根据单号查出销售头档
        /// </summary>
        /// <param name="salesNo"></param>
        /// <returns></returns>
        public DataTable GetSalesId(string salesNo)
        {
            // Returns the DAL's table as it is, with no mapping.
            return dal.GetSalesId(salesNo);
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <param name="isEditCacheNo">是否更新全局静态计数</param>
        /// <returns></returns>
        public String GetMaxSalesNos(string strPOSId,bool isEditCacheNo)
        {
            string strCurrTime = DateTime.Now.ToString("yyMMddHHmmss");

            // Suffix "0001" is used when the day count is zero.
            string strMaxNo = strCurrTime + strPOSId + "0001";
            int cacheSalesNo = 0;
            if (nDayMaxNo == null)
            {
                // Once loaded, the cache is reused even if a later call passes a different
                // strPOSId.
                nDayMaxNo = dal.GetMaxSalesNo(strPOSId);
            }
            cacheSalesNo = nDayMaxNo.GetValueOrDefault();
            if (cacheSalesNo > 0)
            {
                // A count of 12 gives suffix "0013". The cache is not advanced here, so only the
                // timestamp changes between calls until the cache is reset.
                strMaxNo = strCurrTime + strPOSId + (cacheSalesNo + 1).ToString().PadLeft(4, '0');
            }
            return strMaxNo;
        }


        /// <summary>
        /// 根据销售单id查询电子凭证状态
        /// </summary>
        /// <param name="SalesId"></param>
        /// <returns></returns>
        public String GetIsEtStoreElecSuccess(string SalesId)
        {
            // Same id lookup as GetListByIdCustId(string), except that it returns the electronic
            // voucher status.
            string StrWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            StrWhere = @"Id=@SalesId";
            parameters = new SQLiteParameter[]{
                                      new SQLiteParameter("@SalesId", DbType.String, 30)
                                  };
            parameters[0].Value = Utils.ReplaceSQLiteCharacters(SalesId);

            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();

            result.Data = GetInstance().GetListByIdCustId(StrWhere, parameters);

            if (result.Data.Count > 0 && !string.IsNullOrEmpty(result.Data[0].IsEtStoreElecSuccess))
            {
                // An empty string is returned when no row matches or the status is empty.
                return result.Data[0].IsEtStoreElecSuccess.ToString();
            }

            return "";
        }
        /// <summary>
        /// 获取会员商品最近一次实销价
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        public List<DictionaryEntry> GetCustPriceByLastDate(string itemCode,string custId,string storeId,string strVersion,bool queryLocalFlag)
        {
            // The list holds at most one entry: item code as Key and price text as Value.
            List<DictionaryEntry> itemPriceList = new List<DictionaryEntry>();
            string StrWhere = string.Empty;
            // The local sales query is used when queryLocalFlag is false, or when the edition
            // equals "standard" ignoring case.
            if (!queryLocalFlag || (!string.IsNullOrEmpty(strVersion) && string.Compare(strVersion, "standard", true) == 0))
            {
                StrWhere = " AND a.ItemCode=@ItemCode AND b.CustId=@CustId ";
                SQLiteParameter[] parameters = { 
                    new SQLiteParameter("@ItemCode", DbType.String, 30),
                    new SQLiteParameter("@CustId", DbType.String, 30)
                };
                parameters[0].Value = Utils.ReplaceSQLiteCharacters(itemCode);
                parameters[1].Value = Utils.ReplaceSQLiteCharacters(custId);

                // Only the first returned row is used. Its ItemCode and SalesPrice become the
                // entry.
                DataSet ds = dal.GetListSalesByCode(StrWhere, parameters);
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    DictionaryEntry d = new DictionaryEntry();
                    d.Key = dr["ItemCode"].ToString();
                    d.Value = dr["SalesPrice"].ToString();
                    itemPriceList.Add(d);
                }
            }
            else if (!string.IsNullOrEmpty(strVersion))
            {
                // Four edition names, compared without regard to case, go to head office. Any
                // other edition, or an empty one with the flag set, yields an empty list.
                if (string.Compare(strVersion, "enterprise", true) == 0 || string.Compare(strVersion, "professional", true) == 0 ||
                    string.Compare(strVersion, "business", true) == 0 || string.Compare(strVersion, "businesschain", true) == 0)
                {
                    ResultModel<ResponseData> responseData = GetLastSalesPrice(itemCode, custId, storeId);
                    // A price is used only when the call succeeded, the reply code is "0" and a
                    // price is present.
                    if (responseData.IsSuccess && responseData.Data != null && responseData.Data.code.Equals("0") && !string.IsNullOrEmpty(responseData.Data.data))
                    {
                        // The key is the itemCode that was passed in, since the reply carries only
                        // the price.
                        DictionaryEntry d=new DictionaryEntry{
                             Key= itemCode,
                          Value= responseData.Data.data};
                        itemPriceList.Add(d);
                    }
                }
            }

            return itemPriceList;
        }

        /// <summary>
        /// Calls the head-office getLastSalesPrice endpoint. A missing base URL fails at once, with
        /// no request sent.
        /// </summary>
        private ResultModel<ResponseData> GetLastSalesPrice(string itemcode, string custId, string storeId)
        {
            ResultModel<ResponseData> result = new ResultModel<ResponseData>();
            ResultModel<string> response = new ResultModel<string>();
            // The base URL comes from APICommonData, and an empty one ends the call before any
            // request is made.
            string httpRoot = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(httpRoot))
            {
                Log.SaveLogByError("查询会员历史价接口取token失败.");
                result.IsSuccess = false;
                result.ErrorMessage = "查询会员历史价接口取token失败";
                return result;
            }

            // The values go into the query string in storeId, custId, itemCode order.
            string data = string.Format("storeId={0}&custId={1}&itemCode={2}", storeId, custId, itemcode);

            // The authorization value from APICommonData is sent with the GET request.
            response = InvokingAPI.HttpGet(string.Format("{0}/order/posSalesdetail/getLastSalesPrice?{1}", httpRoot, data), APICommonData.GetInstance().ReqestAuthorization);
            // IsSuccess reflects only the HTTP call. The reply code is left for the caller to
            // check.
            result.IsSuccess = response.IsSuccess;
            // Data is set only when the call succeeded and the body is not empty. Otherwise it
            // keeps its default.
            if (response.IsSuccess && !string.IsNullOrEmpty(response.Data))
            {
                // JObject.Parse throws on a body that is not a JSON object, and the exception
                // leaves this method.
                JObject jo = JObject.Parse(response.Data);
                if (jo != null)
                {
                    ResponseData res = new ResponseData();
                    res.code = jo["code"].ToString();
                    // data stays null when the reply has no data object or no salesPrice in it.
                    if (!string.IsNullOrEmpty(jo["data"] + "") && !string.IsNullOrEmpty(jo["data"]["salesPrice"] + ""))
                    {
                        res.data = jo["data"]["salesPrice"].ToString();
                    }
                    // msg is copied as well, although GetCustPriceByLastDate checks only code and
                    // data.
                    res.msg = jo["msg"].ToString();
                    result.Data = res;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取批次台号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public string GetBiMaxTableNo(string strPOSId)
        {
            string strCurrTime = DateTime.Now.ToString("yyMMddHHmmss");

            // "1" is returned only when the counter is negative.
            string strMaxNo = "1";
            int tableNo = 0;
            if (nMaxStableNo == null)
            {
                // The first call loads the stored maximum. Later calls add one in memory without
                // going back to the database.
                nMaxStableNo =dal.GetBiMaxTableNo(strPOSId);
            }
            else
            {
                nMaxStableNo = nMaxStableNo + 1;
            }
            tableNo = nMaxStableNo.GetValueOrDefault();
            if (tableNo >= 0)
            {
                // Example: a stored 4 gives "005" on the first call, then the counter becomes 5
                // and the next call gives "006". PadLeft never cuts, so 999 gives "1000".
                strMaxNo = (tableNo + 1).ToString().PadLeft(3, '0');
            }
            return strMaxNo;
        }


        #region 买领与打印
        //买领
        /// <summary>
        /// 返回有效的买领单据
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="CustId"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SalesHMaster>> GetResultSalesMaiLingMoudle(string strKeyword, string CustId, string begin, string end, int pageSize, int pageIndex)
        {
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            string StrWhere = string.Empty;
            // Only sales receipts ('S') are listed, whatever other filters are given.
            StrWhere += " AND SalesType = 'S' ";
            if (!string.IsNullOrEmpty(CustId))
            {
                StrWhere += " AND CustId = @CustId ";
                plist.Add(new SQLiteParameter("@CustId", CustId));
            }
            if (!string.IsNullOrEmpty(strKeyword))
            {
                StrWhere += " AND SalesNo LIKE @SalesNo ESCAPE '^' ";
                plist.Add(new SQLiteParameter("@SalesNo", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
            }
            // The time range is applied only when both ends are given.
            if (!string.IsNullOrEmpty(begin) && !string.IsNullOrEmpty(end))
            {
                StrWhere += " AND SalesTime BETWEEN @begin AND @end ";
                plist.Add(new SQLiteParameter("@begin", begin));
                plist.Add(new SQLiteParameter("@end", end));
            }

            // The SalesType condition has no parameter, so with no other filter null is passed.
            SQLiteParameter[] parameter = plist.Count > 0 ? plist.ToArray() : null;

            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();

            // No cap is passed, so the count covers all matches.
            result.TTLCount = GetRecordCount(StrWhere, parameter);
            result.Data = GetSalesMaiLingListByPage(StrWhere, parameter, pageSize, pageIndex);

            return result;
        }
        /// <summary>
        /// 用分页方法获取数据列表
        /// </summary>
        public List<SalesHMaster> GetSalesMaiLingListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // The DAL's own paged query for these receipts, with the same null-safe mapping as
            // GetSalesListByPage.
            DataSet ds = dal.GetSalesMaiLingListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToListSales(ds.Tables[0]);
        }

        public DBSQLCommand UpdatePrintStatus(string SalesNo)
        {
            // The print status update is returned as an unexecuted command.
            return dal.UpdatePrintStatus(SalesNo);
        }

        /// <summary>
        /// 获取打印最新数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<SalesHMaster> GetPrintNew(int pageSize, int pageIndex)
        {
            // " AND 1=1" puts no condition on the rows, so the page covers all headers.
            string StrWhere = string.Format(" AND 1=1 ");
            DataSet ds = dal.GetPrintNew(StrWhere, null, pageSize, pageIndex);

            // The DAL's extended mapper is called directly, without the null or empty check that
            // DataTableToList adds.
            return dal.DataTableToListExend(ds.Tables[0]);
        }
        /// <summary>
        /// 获取票据号扩充数据源编号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public string GetMaxSalesNosExend(string strPOSId)
        {
            // Five-digit form: a count of 0 gives "00001" and a count of 12 gives "00013".
            string strMaxNo = "00001";
            int cacheSalesNo = 0;
            if (nDayMaxNo == null)
            {
                // This shares nDayMaxNo with GetMaxMealNo and GetMaxSalesNos, so whichever runs
                // first decides the cached count for all of them.
                nDayMaxNo = dal.GetMaxSalesNo(strPOSId);
            }
            cacheSalesNo = nDayMaxNo.GetValueOrDefault();
            if (cacheSalesNo > 0)
            {
                strMaxNo = (cacheSalesNo + 1).ToString().PadLeft(5, '0');
            }
            return strMaxNo;
        }
        /// <summary>
        /// 获取窗格异网打印条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetYunPrintCoun(string strWhere, SQLiteParameter[] parameter)
        {
            // Forwards to the DAL's GetYunPrintCount.
            return dal.GetYunPrintCount(strWhere, parameter);
        }
        /// <summary>
        /// 获取窗格异网打印数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SalesHMaster>> GetPrintNewExend(int pageSize, int pageIndex)
        {
            SQLiteParameter[] parameter = null;
            string StrWhere = string.Empty;
            ResultModel<List<SalesHMaster>> result = new ResultModel<List<SalesHMaster>>();
            // The count uses an empty filter and no parameters, matching the unfiltered page read
            // next.
            result.TTLCount = GetYunPrintCoun(StrWhere, parameter);
            // The page comes from GetPrintNew, which has no condition on the rows.
            result.Data = GetPrintNew(pageSize, pageIndex);
            return result;
        }

        /// <summary>
        /// 改变自动上传属性 0 初始值 1 即将上传 2已经上传
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public bool UpdateAutoSalesRemind(string strId)
        {
            // The single command is put in a list so that it can be run by the transaction
            // helpers.
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            list.Add(dal.UpdateAutoSalesRemind(strId));
            // When YunVersionData is false, the command runs through SQLHelper's transaction.
            // Otherwise Utils.ExeSqlTran runs it.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            }
            return Utils.ExeSqlTran(list);
        }
        /// <summary>
        /// 电子凭证发送成功之后，更新订单的电子凭证状态
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public bool UpdateSalesEtStoreElecset(string strId,string where)
        {
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // Both the id and the caller's where text are passed to the DAL, which builds the
            // command. It is then run the same way as in UpdateAutoSalesRemind.
            list.Add(dal.UpdateSalesEtStoreElecset(strId, where));
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            }
            return Utils.ExeSqlTran(list);
        }
        #endregion
    }
}
