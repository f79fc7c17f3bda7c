/*
 * Data shapes for the GuQing HTTP calls. ItemGuQingBLL serializes GuQingAdd, with its GuQingDetail
 * rows, and GuQingDelete as request bodies. It fills GuQtingReturnData and GuQtingResultComData
 * from the JSON replies, using lower-case names spelled like the keys it reads.
 */
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 估清接口返回数据
    /// </summary>
    public class GuQtingReturnData
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string data { get; set; }
        public string errorCode { get; set; }
        /// <summary>
        /// ItemGuQingBLL never sets extMap; it stays null unless another caller fills it.
        /// </summary>
        public string extMap { get; set; }
    }

    /// <summary>
    /// 估清列表查询返回数据
    /// </summary>
    public class GuQtingResultComData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
        public string errorCode { get; set; }
        public string warnMsgType { get; set; }
        public string extMap { get; set; }
        public string success { get; set; }
        public string fail { get; set; }
        /// <summary>
        /// GetResultComData fills this from data.records. Apart from code and msg, the other fields
        /// of this class are not set there.
        /// </summary>
        public List<ItemGuQing> dataMap { get; set; }
    }

    /// <summary>
    /// 估清删除参数
    /// </summary>
    public class GuQingDelete
    {
        public string storeId { get; set; }
        public List<string> ids { get; set; }
    }

    /// <summary>
    /// 估清保存参数
    /// </summary>
    public class GuQingAdd
    {
        public string storeId { get; set; }
        public List<GuQingDetail> saveDtos { get; set; }
        public string dayRecover { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// 估清明细
    /// </summary>
    public class GuQingDetail
    {
        public string id { get; set; }
        /// <summary>
        /// Quantities travel as strings, exactly as they are put into the request body.
        /// </summary>
        public string dayQty { get; set; }
        public string reSalesQty { get; set; }
    }
}
