/*
 * Request body for addOrEdStockAdj: one price-adjustment header, with the stores it applies to and
 * the per-item price changes, serialized to JSON there. Every value, prices and dates included, is
 * a string, and nothing is checked here.
 */
using DrasaRia.ResultModel;
using System.Collections.Generic;
namespace DrasaRia.API
{
    public class CloudStockAdjMaster
    {
        public string adjPDate { get; set; }
          
        public string storeId { get; set; }
        public string handleBy { get; set; }
        public string handleByName { get; set; }
        public string adjPType { get; set; }
        public string adjPNo { get; set; }
        public string adjRemark { get; set; }

        /// <summary>
        /// Both lists are null until assigned, and then they are serialized with the header.
        /// </summary>
        public List<adjustPriceStore> adjustPriceStoreList { get; set; }

        public List<adjustPriceDetail> adjustPriceDetailList { get; set; }
    }

    public class adjustPriceStore {
        public string  storeId { get; set; }
        public string applyStoreId { get; set; }
 
    }

    public class adjustPriceDetail
    {
        //POS店内码 同一价格区域多个店内码同时传值，否则会出现找不到的问题 必传
        public string storeId { get; set; }
        public string cateName { get; set; }
        public string discount { get; set; }
        //同编码为商品编码 选传
        public string itemCode { get; set; }
        //同编码为商品id  商品ID或SPU ID 必传
        public string itemId { get; set; }

        public string itemName { get; set; }
         //调整后零售价 （手机零售价） 必传
        public string newPrice1 { get; set; }
        //调整前零售价 （手机零售价） 必传
        public string orgPrice1 { get; set; }
        //买入价
        public string purchasePrice { get; set; }
        //货号
        public string selfNum { get; set; }
        //商品单位 选传
        public string unitName { get; set; }

        /// <summary>
        /// Price levels 2 to 4 repeat the new and original pair of level 1 above; like level 1,
        /// they are strings, so no numeric check happens here.
        /// </summary>
        public string newPrice2 { get; set; }
        public string orgPrice2 { get; set; }

        public string newPrice3  { get; set; }
        public string orgPrice3 { get; set; }
        public string newPrice4 { get; set; }
        public string orgPrice4 { get; set; }
        public string remark { get; set; }
    }
}
