/*
 * Holds one store's Sxf configuration: key strings, an org id and an mno value, plus an
 * ObjectState. Each string property reads and writes its own private field with no validation or
 * trimming, so null and empty values are kept exactly as assigned.
 */
namespace DrasaRia.SysManage.Entity
{
	/// <summary>
	/// SXFConfigMaster:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class SXFConfigMaster
	{
		#region Model
        private string _id;
        private string _storeid;
        private string _aibaosxfprikey;
        private string _aibaosxfpublickey;
        private string _sxfpublickey;
        private string _aibaosxforgid;
        private string _aibaosxfmno;
       /// <summary>
       /// Id and StoreId identify the record and its store; nothing in this class checks that
       /// either is set.
       /// </summary>
       public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店Id
        /// </summary>
	   public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
       /// <summary>
       /// Field names keep an older prefix (_drasaria...) while properties say Drasaria; rename both
       /// together.
       /// </summary>
       public string DrasariaSxfPrikey
        {
            get { return _aibaosxfprikey; }
            set { _aibaosxfprikey = value; }
        }
       public string DrasariaSxfPublicKey
        {
            get { return _aibaosxfpublickey; }
            set { _aibaosxfpublickey = value; }
        }
        /// <summary>
        /// SxfPublicKey has its own field, separate from DrasariaSxfPublicKey; the two key
        /// properties are not linked.
        /// </summary>
        public string SxfPublicKey
        {
            get { return _sxfpublickey; }
            set { _sxfpublickey = value; }
        }
       public string DrasariaSxfOrgid
        {
            get { return _aibaosxforgid; }
            set { _aibaosxforgid = value; }
        }
        /// <summary>
        /// 随行付返回的mno标记
        /// </summary>                
        public string DrasariaSxfMno
        {
            get { return _aibaosxfmno; }
            set { _aibaosxfmno = value; }
        }

        /// <summary>
        /// ObjectState is an auto-property, the only member here without a named backing field.
        /// </summary>
        public DataState ObjectState { get; set; }
        #endregion Model

    }
}
