/*
 * Describes one product unit record with its store, code, name, flags and audit strings, and
 * derives a display label from isSys. Nothing is validated, and the explicit empty constructor
 * leaves every string null and every int 0.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 商品单位表
    /// </summary>
    [Serializable]
    public class UnitsMaster
    {
        private string _id;
        private string _storeId;
        private string _unitcode; 
        private string _unitname; 
        /// <summary>
        /// These int flags accept any value, and only isSys is read elsewhere in this class.
        /// </summary>
        private int _isdelete;
        private int _isupload;
        private string _createdtime; 
        private string _createdby; 
        private string _lastupdatetime; 
        private string _lastupdateby;
        private int _isSys;
        
        public UnitsMaster() { }
        public string id
        {
            get{return _id;}
            set{ _id=value;}
        }
        public string storeId
        {
            set { _storeId = value; }
            get { return _storeId; }
        }
        public string unitCode
        {
            set { _unitcode = value; }
            get { return _unitcode; }
        }
        public string unitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }
        public int isDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        public int isUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        public string lastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        public string lastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        /// <summary>
        /// This value is the source for sysName, and changing it changes the label at once because
        /// sysName is computed on every read.
        /// </summary>
        public int isSys
        {
            set { _isSys = value; }
            get { return _isSys; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int lineNo { get; set; }
        /// <summary>
        /// 系统名
        /// </summary>
        public string sysName
        {
            // Only 1 yields 系统默认; every other value, including the 0 a new instance starts with,
            // yields 自定义. There is no setter, so the label cannot drift from isSys.
            get { return isSys == 1 ? "系统默认" : "自定义"; }
        }
        public DataState ObjectState { get; set; }
        /// <summary>
        /// 当前使用分库
        /// </summary>
        public string shardingDB { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string pyCode
        {
            get;
            set;
        }
    }
}
