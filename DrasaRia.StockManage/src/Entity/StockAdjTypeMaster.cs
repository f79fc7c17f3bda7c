/*
 * Holds one loss-adjustment type as a mutable record with a code, a name and an enable flag, with
 * properties backed by private fields. DisabledName maps Disabled to a display label on each read,
 * while LineNo and ObjectState are plain auto-properties.
 */
using System;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 报损类型表
    /// </summary>
    [Serializable]
    public class StockAdjTypeMaster
    {
        private string _id;
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _sellerid;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        /// <summary>
        /// Code and name are independent strings, and uniqueness of the code is not checked here.
        /// </summary>
        private string _adjtypecode;
        /// <summary>
        /// 类型编码
        /// </summary>
        public string AdjTypeCode
        {
            get { return _adjtypecode; }
            set { _adjtypecode = value; }
        }

        private string _adjtypename;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string AdjTypeName
        {
            get { return _adjtypename; }
            set { _adjtypename = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// The documented values are 0 enabled and 1 disabled; the int accepts other values, which
        /// DisabledName treats as enabled.
        /// </summary>
        private int _disabled;
        /// <summary>
        /// 禁用标志 0：可用 1：禁用
        /// </summary>
        public int Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        /// <summary>
        /// Only the exact value 1 gives 禁用; 0, 2, -1 and any other int give 启用, so an unexpected
        /// value shows as enabled rather than blank.
        /// </summary>
        public string DisabledName
        {
            get
            {
                if (_disabled != 1)
                {
                    return "启用";
                }
                return "禁用";
            }
        }

        /// <summary>
        /// Soft-delete flag separate from Disabled, so a type can be enabled yet deleted, or
        /// disabled but kept.
        /// </summary>
        private int _isdelete;
        /// <summary>
        /// 是否已删除 0:未删除 1:已删除
        /// </summary>
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        private int _isupload;
        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        private string _createdby;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        private string _lastupdatetime;
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        private string _lastupdateby;
        /// <summary>
        /// 最后更新人
        /// </summary>
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        /// <summary>
        /// 树木启用所需函数
        /// </summary>
        public int LineNo { get; set; }

        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
