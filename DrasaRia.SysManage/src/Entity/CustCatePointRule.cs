using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 产品积分规则设置
    /// </summary>
    public class CustCatePointRule
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
		public string storeId { get; set; }

        /// <summary>
        /// 产品类型积分金额
        /// </summary>
		public decimal salesAmt { get; set; }

        /// <summary>
        /// 产品类型
        /// </summary>
        public string cateId { get; set; }

        /// <summary>
        /// 产品积分类型
        /// </summary>
        public string pointCateType { get; set; }

        /// <summary>
        /// 是否删除(0未删除，1删除)
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 是否已经上传
        /// </summary>
        public int isUpload { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 最后更新人
        /// </summary>
        public string lastUpdateBy { get; set; }
        /// <summary>
        /// 产品类型名称
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 产品类型繁体
        /// </summary>
        public string CateNameZM { get; set; }
        /// <summary>
        /// PointContent and LineNo have no doc comment and are display fields.
        /// </summary>
        public string PointContent { get; set; }
        public int LineNo { get; set; }
        /// <summary>
        /// 选中的产品类型编号集合
        /// </summary>
        public List<string> lstCate { get; set; }
        /// <summary>
        /// 选中的产品类型编号
        /// </summary>
        public string Cates {
            // Builds a list of single-quoted, comma-separated values. For lstCate ["a","b"] it
            // gives 'a','b'. If lstCate is null or empty, it falls back to the single cateId, and
            // a null cateId gives ''.
            get {
                string cates = string.Format("'{0}'",this.cateId);
                if (this.lstCate != null && this.lstCate.Count > 0)
                {
                    cates = "'" + string.Join("','", this.lstCate) + "'";
                }
                return cates;
            }
        }

        /// <summary>
        /// 产品类型编码
        /// </summary>
        public string CateCode { get; set; }
        /// <summary>
        /// 选中的产品类型编码集合
        /// </summary>
        public List<string> lstCode { get; set; }
        /// <summary>
        /// 选中的产品类型编码
        /// </summary>
        public string Codes
        {
            // Same rule as Cates, using lstCode and falling back to CateCode.
            get
            {
                string codes = string.Format("'{0}'", this.CateCode);
                if (this.lstCode != null && this.lstCode.Count > 0)
                {
                    codes = "'" + string.Join("','", this.lstCode) + "'";
                }
                return codes;
            }
        }
   

    }
}
