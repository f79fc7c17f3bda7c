using SqlSugar;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Only this class maps to a table; SqlSugar binds each property to a column of the same name
    /// unless told otherwise.
    /// </summary>
    [SugarTable("sorting_record")]
    public class SortingRecordMaster
    {
        /// <summary>
        /// The parameterless constructor is what SqlSugar uses to build rows when reading.
        /// </summary>
        public SortingRecordMaster()
        {
        }

        /// <summary>
        /// Unlike the other columns, this and cateName carry no description but map to columns all
        /// the same.
        /// </summary>
        public string allowMoreSorting { get; set; }

        public string cateName { get; set; }

        /// <summary>
        /// 获取或设置 创建时间
        /// </summary>
        public string createTime { get; set; }

        /// <summary>
        /// 获取或设置 客户地址
        /// </summary>
        public string custAddress { get; set; }

        /// <summary>
        /// 获取或设置 客户编号
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// 获取或设置 客户ID
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 获取或设置 客户名称
        /// </summary>
        public string custName { get; set; }

        /// <summary>
        /// 获取或设置 客户电话
        /// </summary>
        public string custPhone { get; set; }

        /// <summary>
        /// 获取或设置 流水号
        /// </summary>
        public string daySerialNum { get; set; }

        /// <summary>
        /// 获取或设置 流水号字符
        /// </summary>
        public string daySerialNumStr { get; set; }

        /// <summary>
        /// 获取或设置 送货日期
        /// </summary>
        public string deliverDate { get; set; }

        /// <summary>
        /// 获取或设置 明细
        /// </summary>
        [SqlSugar.SugarColumn(IsPrimaryKey=true, IsIdentity=false, ColumnName= "detailId")]
        public string detailId { get; set; }

        /// <summary>
        /// 获取或设置 订单详情
        /// </summary>
        public string details { get; set; }

        /// <summary>
        /// 获取或设置 单品编码
        /// </summary>
        public string itemCode { get; set; }

        /// <summary>
        /// 获取或设置 单品ID
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 获取或设置 单品名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 获取或设置 单品单位名称
        /// </summary>
        public string itemUnitName { get; set; }

        /// <summary>
        /// 获取或设置 度量类型
        /// </summary>
        public string measureFlag { get; set; }

        /// <summary>
        /// 获取或设置 分拣时间
        /// </summary>
        public string operateTime { get; set; }

        /// <summary>
        /// 获取或设置 订单号
        /// </summary>
        public string orderNo { get; set; }

        /// <summary>
        /// 获取或设置 订单数量
        /// </summary>
        public decimal? orderQty { get; set; }

        /// <summary>
        /// 获取或设置 订单状态
        /// </summary>
        public string orderStatus { get; set; }

        /// <summary>
        /// 获取或设置 订单状态描述
        /// </summary>
        public string orderStatusName { get; set; }

        /// <summary>
        /// 获取或设置 出库数量
        /// </summary>
        public decimal? outQty { get; set; }

        /// <summary>
        /// 获取或设置 出库状态
        /// </summary>
        public string outStatus { get; set; }

        /// <summary>
        /// 获取或设置 出库状态说明
        /// </summary>
        public string outStatusName { get; set; }

        /// <summary>
        /// 获取或设置 拣货编码
        /// </summary>
        public string pickupSeqNo { get; set; }

        /// <summary>
        /// 获取或设置 货位编码
        /// </summary>
        public string positionCode { get; set; }

        /// <summary>
        /// 获取或设置 配置单位换算率
        /// </summary>
        public decimal? purUnitRate { get; set; }

        /// <summary>
        /// 获取或设置  简码
        /// </summary>
        public string pyCode { get; set; }

        /// <summary>
        /// 获取或设置 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 获取或设置 路线编码
        /// </summary>
        public string routeCode { get; set; }

        /// <summary>
        /// 获取或设置 路线名称
        /// </summary>
        public string routeName { get; set; }

        /// <summary>
        /// 获取或设置 销售员ID
        /// </summary>
        public string salesId { get; set; }

        /// <summary>
        /// 获取或设置 分拣序号
        /// </summary>
        public string sortNo { get; set; }

        /// <summary>
        /// 获取或设置 拆件数
        /// </summary>
        public string spLablePiecesQty { get; set; }

        /// <summary>
        /// 获取或设置 拆包数
        /// </summary>
        public string spLableSackQty { get; set; }

        /// <summary>
        /// 获取或设置 规格名称
        /// </summary>
        public string specName { get; set; }

        /// <summary>
        /// 获取或设置 库存
        /// </summary>
        public decimal? stockQty { get; set; }

        /// <summary>
        /// 获取或设置 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 获取或设置 门店名称
        /// </summary>
        public string storeName { get; set; }

        /// <summary>
        /// 获取或设置 单品单位
        /// </summary>
        public string unitName { get; set; }

        /// <summary>
        /// 获取或设置 修改时间
        /// </summary>
        public string updateTime { get; set; }

        /// <summary>
        /// 获取或设置 上传状态
        /// </summary>
        public string uploadStatus { get; set; }

        /// <summary>
        /// Ignored by SqlSugar, so it is neither read nor written; it only carries values in memory
        /// and is empty on every row loaded from the table.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string Date
        {
            get;set;
        }

        /// <summary>
        /// Also ignored for storage, so whatever is put here is lost once the record is saved and
        /// read back.
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public string Time
        {
            get; set;
        }
    }
}
