/*
 * Holds serializable mapping data for one item: item and spu codes, the map and stock-map codes,
 * externCode, mapCodeQty and an untaxed purchase price, with no logic.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SalesPartMaster
    {
        public string itemCode { set; get; }
        public string spuCode { set; get; }
        /// <summary>
        /// 铺货编码
        /// </summary>

        public string mapCode { set; get; }
        /// <summary>
        /// 库存铺货编码
        /// </summary>
        public string stkmapCode { set; get; }
        /// <summary>
        /// 国标码
        /// </summary>

        public string externCode { set; get; }
        public decimal mapCodeQty { set; get; }
        public decimal untaxPurchasePrice { set; get; }
    }
}
