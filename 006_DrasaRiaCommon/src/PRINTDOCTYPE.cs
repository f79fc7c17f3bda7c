namespace DrasaRia.Common
{
    public enum PRINTDOCTYPE
    {
        /// <summary>
        /// The explicit codes 0 to 10 identify each document type. Add new types at 11 or above.
        /// </summary>
        SALEDOC = 0,
        HANDOVERDOC = 1,
        TAGDOC = 2,
        LABELDOC = 3,
        CHARGEDOC = 4,
        EXCHANGEDOC = 5,
        TIMESCARDDOC = 6,
        WholeSale = 7,
        //新增预打包小票 
        PREPACKAGEDOC =8,
        //新增外卖取餐小票
        TAKEOUTDOC = 9, 
        AMTDOC = 10
    }
}
