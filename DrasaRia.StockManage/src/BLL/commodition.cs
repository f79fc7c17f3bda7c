using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.DAL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Data.SQLite;

namespace DrasaRia.StockManage.BLL
{
    /// <summary>
    /// Value type carrying a document number, adjustment type and time window between callers.
    /// </summary>
    public struct commodition
    {
        /// <summary>
        /// 上传成功的调整编号
        /// </summary>
        public string DocNo;
        /// <summary>
        /// 土拍赠送类型编号
        /// </summary>
        public string AdjTypeId;
        /// <summary>
        /// 获取土拍开始时间
        /// </summary>
        public DateTime StartTime;
        /// <summary>
        /// 获取土拍结束时间
        /// </summary>
        public DateTime EndTime;
    }
}
