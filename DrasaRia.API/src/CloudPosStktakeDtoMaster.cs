/*
 * Plain data classes for a stock-take plan request; they hold values and contain no logic.
 * CloudPosStktakeDtoMaster wraps a single posStktakeplan, and posStktakerange is a separate flat
 * class with no link to the wrapper.
 */
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.Common;
using Newtonsoft.Json.Linq;
using DrasaRia.TData;
namespace DrasaRia.API
{
    public class CloudPosStktakeDtoMaster
    {
        public posStktakeplan posStktakeplan { get; set; } //盘点计划表实体 如果根据盘点单查询可以不传
    }

    /// <summary>
    /// Every field is a string, so dates such as stkDate and createdTime and flags such as isDelete
    /// and isLockStock are passed as text with no format checked here.
    /// </summary>
    public class posStktakeplan
    {
        public string id { get; set; }  //Id 非必/传
        public string storeId{ get; set; }  //商品店内码/传
        public string stkNo { get; set; }  //盘点单号 非必/传
        public string stkDate{ get; set; }  //当前日期/传
        public string storeSysCode { get; set; }  //门店编码程序自作自己/传
        public string handlerBy { get; set; }  //经手人程序自作自己/传
        public string stkRemark { get; set; }  //备注  非必/传
        public string stkStatus { get; set; }  //盘点状态 非必/传
        public string stkType { get; set; }  //盘点类型:N-普通盘点,F-全盘，M-日盘 非必/传
        public string isDelete { get; set; }  //是否删除 必/传
        public string createdBy { get; set; }  //建立人店内码/传
        public string storeName { get; set; }  //店内码名称 程序作自己/传
        public string createdByName { get; set; }  //程序作自己/传  创建人
        public string aprrovedByName { get; set; }  //程序作自己/传   作废和审核人
        public string aprrovedTime { get; set; }  //程序作自己/传    作废和审核时间
        public string aprrovedBy { get; set; }  ////程序作自己   作废和审核人主键
        public string createdTime { get; set; }  //创建时间  非必/传
        public string stkItemId { get; set; }  //商品Id  全盘时非必传 其他时间必/传
        public string stkItemName { get; set; }  //商品名称  全盘时非必传其他时间必/传
        public string isLockStock { get; set; }  //自己传
    }

    /// <summary>
    /// Shares the store, type, creator and item fields of posStktakeplan and adds stkId. Like the
    /// plan, it holds only strings.
    /// </summary>
    public class posStktakerange
    { 
        public string id { get; set; }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string storeName { get; set; }
        public string stkType { get; set; }
        public string createdBy { get; set; }
        public string stkItemId { get; set; }
        public string stkItemName { get; set; }
        public string stkId { get; set; }
        public string createdTime { get; set; }
    }
}
