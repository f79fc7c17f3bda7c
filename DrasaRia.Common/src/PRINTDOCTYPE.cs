namespace DrasaRia.Common
{
    public enum PRINTDOCTYPE
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        DOC_SALE = SALEDOC,
        SALE = SALEDOC,
        SALES = SALEDOC,
        Sales = SALEDOC,
        SalesDoc = SALEDOC,
        /// <summary>
        /// The explicit codes 0 to 10 identify each document type. Add new types at 11 or above.
        /// </summary>
        SALEDOC = 0,
        POSSALES = SALEDOC,
        PT_SALES = SALEDOC,
        HANDOVER = HANDOVERDOC,
        HandOver = HANDOVERDOC,
        交班 = HANDOVERDOC,
        HANDOVERDOC = 1,
        TAGDOC = 2,
        ITEMLABEL = LABELDOC,
        LABELDOC = 3,
        CHARGE = CHARGEDOC,
        Charge = CHARGEDOC,
        CHARGEDOC = 4,
        Recharge = CHARGEDOC,
        EXCHANGE = EXCHANGEDOC,
        EXCHANGEDOC = 5,
        DOC_EXCHG = EXCHANGEDOC,
        TIMESCARD = TIMESCARDDOC,
        TIMESCARDDOC = 6,
        DOC_TIMECARDSALE = TIMESCARDDOC,
        Times = TIMESCARDDOC,
        WholeSale = 7,
        //新增预打包小票 
        PREPACKAGEDOC =8,
        PREPACK = PREPACKAGEDOC,
        //新增外卖取餐小票
        TAKEOUTDOC = 9, 
        TAKEOUT = TAKEOUTDOC,
        DOC_TAKEOUTSALE = TAKEOUTDOC,
        AMTDOC = 10,
        APPOINTMENT = 11,
        BACKSHEET = 12,
        CASHBOX = 13,
        DOC_TCKCHARGE = 14,
        HANDOVERVOUCHERS = 15,
        HandOverDetail = 16,
        ORDER_PREPAY_ITEM = 17,
        POS = 18,
        RECHARGEVOUCHERS = 19,
        SALESORDER = 20,
        SALESRECO = 21,
        SalesProductTrading = 22,
        TAGLABEL = 23,
        WAREHOUSE_LABEL = 24,
        WAREHOUSE_TAG = 25,
    }
}
