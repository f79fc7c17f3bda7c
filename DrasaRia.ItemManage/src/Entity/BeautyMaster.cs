using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 销售中使用销售明细视图取出来的员工信息
    /// 减少数据重复
    /// </summary>
    [Serializable]
    public class BeautyMaster
    {
        //主键
        public string id { get; set; }
        //门店编号
        public string storeId { get; set; }
        //台号者房卡号
        public string tableNo { get; set; }
        //收银员标识
        public string posId { get; set; }
        //顾客id
        public string custId { get; set; }
        //顾客编码
        public string custCode { get; set; }
        //顾客名称
        public string custName { get; set; }
        //奖金
        public string bonus { get; set; }
        //销售明细
        public List<SalesDetailMaster> LstSales { get; set; }
        //上传标记
        public int isUpload { get; set; }
        //删除标记
        public int isDelete { get; set; }
        //门店销售额
        public decimal shopSalesAmt { get; set; }
        //创建日期
        public string createDate { get; set; }
        //创建时间
        public string createTime { get; set; }
        //流水号
        public int LineNo { get; set; }
    }
}
