/*
 * Reuses the FrmGoodsTraffic ordering screen, setting searchType to "Trade" and overriding Submit.
 * Submit turns lstItems into one application with totals and numbered lines, sends it through
 * TradeTrafficBLL.applyOrder and returns null on success or an error text otherwise.
 */
using System.Linq;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// 云进销存订货：与在线订货同一界面，商品取自供货商品，提交为云进销存订货申请单
    /// </summary>
    public class FrmTradeTraffic : FrmGoodsTraffic
    {
        public FrmTradeTraffic()
        {
            searchType = "Trade";
        }

        protected override string Submit(string sendDate, string remark)
        {
            // Copies are parsed as decimals and priced at PurchasePrice, e.g. copies "2" at 3.5
            // and "1" at 4 give salesQty "3" and salesAmt "11.00". Line sortNo counts from 1.
            TradeTrafficMaster master = new TradeTrafficMaster
            {
                storeId = StoreId,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                createBy = StaffName,
                deliverDate = sendDate,
                remark = remark,
                salesQty = lstItems.Sum(p => DataParse.GetDecimal(p.copies)).ToString(),
                salesAmt = lstItems.Sum(p => DataParse.GetDecimal(p.copies) * p.PurchasePrice).ToString("0.00"),
                orderDetailList = lstItems.Select((p, i) => new TradeorderDetail
                {
                    sortNo = (i + 1).ToString(),
                    itemId = p.Id,
                    itemCode = p.ItemCode,
                    itemName = p.ItemName,
                    unitName = p.UnitName,
                    salesPrice = p.PurchasePrice.ToString(),
                    retailPrice = p.RetailPrice.ToString(),
                    salesQty = DataParse.GetDecimal(p.copies).ToString(),
                    salesAmt = (DataParse.GetDecimal(p.copies) * p.PurchasePrice).ToString("0.00"),
                    remark = p.Remark
                }).ToList()
            };
            var result = TradeTrafficBLL.applyOrder(master);
            // Both the HTTP result and a server code of "0" are needed. Otherwise the server msg
            // is returned, or the transport ErrorMessage when no data came back.
            if (result.IsSuccess && result.Data != null && result.Data.code == "0")
            {
                return null;
            }
            return result.Data != null ? result.Data.msg : result.ErrorMessage;
        }
    }
}
