using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 逐个盘点
    /// </summary>
    public class TakeDetailData
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Tlinq { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName { get; set; }
        /// <summary>
        /// 零售价格
        /// </summary>
        public decimal retailPrice { get; set; }
        /// <summary>
        /// 账面数量
        /// </summary>
        public decimal imageQty { get; set; }
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal stkQty { get; set; }
        /// <summary>
        /// 盘盈数量
        /// </summary>
        public decimal ProfitQty { get; set; }
        /// <summary>
        /// 盘盈金额
        /// </summary>
        public decimal ProfitPrice { get; set; }
        /// <summary>
        /// 详情id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 扫描条码
        /// </summary>
        public string SelfNum { get; set; }
        /// <summary>
        /// 新零售价格
        /// </summary>
        public decimal newRetailPrice { get; set; }
    }
    /// <summary>
    /// 查询盘点单
    /// </summary>
   public class ReturnTakeH
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 每页显示条数
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int current { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public List<TakeHrecord> records { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }
    }
    /// <summary>
    /// 盘点单主表
    /// </summary>
    public class TakeHrecord
    {
        /// <summary>
        /// 盘点人
        /// </summary>
        public string handlerBy { get; set; }
        /// <summary>
        /// 创建人id
        /// </summary>
        public string creater { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string date { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string approver { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public string isDelete { get; set; }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string define1 { get; set; }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string define2 { get; set; }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkNo { get; set; }
        /// <summary>
        /// 盘点日期
        /// </summary>
        public string stkDate { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string stkRemark { get; set; }
        /// <summary>
        /// 盘点类型
        /// </summary>
        public string stkType { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string stkStatus { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string stkStatusName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string aprrovedBy { get; set; } 
        /// <summary>
        /// 审核人名称
        /// </summary>
        public string aprrovedByName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string aprrovedTime { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string createdByName { get; set; }
        /// <summary>
        /// 导入明细序号
        /// </summary>
        public int linq { get; set; }

    }
}
