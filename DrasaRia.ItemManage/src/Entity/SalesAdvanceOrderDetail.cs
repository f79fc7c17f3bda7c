using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SalesAdvanceOrderDetail
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _id;
        /// <summary>
        /// 预约单号
        /// </summary>
        private string _advanceorderid;
        /// <summary>
        /// 门店Id
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 商品ID
        /// </summary>
        private string _itemid;
        /// <summary>
        /// 商品代码
        /// </summary>
        private string _itemcode;

        /// <summary>
        /// 主键
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 预约单号
        /// </summary>
        public string advanceOrderId
        {
            get { return _advanceorderid; }
            set { _advanceorderid = value; }
        }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        /// <summary>
        /// A plain auto-property. It is not backed by a private field like the ids above.
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string itemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string itemSpec { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal itemQty { get; set; }
        /// <summary>
        /// 要求
        /// </summary>
        public string requirements { get; set; }
        /// <summary>
        /// 祝福语
        /// </summary>
        public string blessingWord { get; set; }
        /// <summary>
        /// 图片信息
        /// </summary>
        public string picInfo { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal itemRetailPrice { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int sortNo { get; set; }
        /// <summary>
        /// 制单人名称
        /// </summary>
        public string createdByName { get; set; }
        /// <summary>
        /// 生产状态 0:未生产 1：已生产
        /// </summary>
        public string produceStatus { get; set; }
        /// <summary>
        /// POS客户端Id
        /// </summary>
        public decimal posclientId { get; set; }
        /// <summary>
        /// POS客户端名称
        /// </summary>
        public string posclientName { get; set; }
        /// <summary>
        /// 是否赠商品 0：否  1：是
        /// </summary>
        public string isPresent { get; set; } = "0";
        /// <summary>
        /// 原商品Id
        /// </summary>
        public string pId { get; set; }
        /// <summary>
        /// 赠品明细
        /// </summary>
        public List<SalesAdvanceOrderDetail> PresentDetail { get; set; }
        public List<DrasaRia.API.OrderDetail> lstOrderDetail { get; set; }
    }
}
