using System;
using System.Collections.Generic;
using System.Drawing;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 项目实体
    /// </summary>
    public class CustProducts
    {
        /// <summary>
        /// 搜索条件
        /// </summary>
        public string records { get; set; }
        /// <summary>
        /// proStatus holds "1" or "0" as text, while isDelete is an int. The two flags are compared
        /// in different ways.
        /// </summary>
        public String id { get; set; }
        public String storeId { get; set; }
        /// <summary>
        /// 项目编码
        /// </summary>
        public String proCode { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public String proName { get; set; }
        /// <summary>
        /// 项目天数
        /// </summary>
        public int proDays { get; set; }
        /// <summary>
        /// 项目金额
        /// </summary>
        public decimal proAmt { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public String remark { get; set; }
        /// <summary>
        /// 项目状态（1.启用, 0.不启用）
        /// </summary>
        public String proStatus { get; set; }
        /// <summary>
        /// 备用1
        /// </summary>
        public String define1 { get; set; }
        /// <summary>
        /// 备用2
        /// </summary>
        public String define2 { get; set; }
        /// <summary>
        /// 删除标志(0.未删除 1.已删除)
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public String createdTime { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>
        public String createdBy { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public String lastUpdateTime { get; set; }
        /// <summary>
        /// 最后修改人Id
        /// </summary>
        public String lastUpdateBy { get; set; }
        /// <summary>
        /// 同步系统时间
        /// </summary>
        public String sysUpdateTime { get; set; }
        /// <summary>
        /// 门店列表
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 门店集合
        /// </summary>
        public List<CustProducts> posCustProductstoreList { get; set; }
        /// <summary>
        /// 操作按钮图标
        /// </summary>
        public Image actImage { get; set; }
        /// <summary>
        /// Selection state for the grid, kept together with actImage for the action column.
        /// </summary>
        private bool _check;
        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }
    }

}
