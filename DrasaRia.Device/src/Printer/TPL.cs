/*
 * Enumerations that number the fields of printed templates: labels, tags, charge receipts, sales
 * tickets, shift handover reports and point exchange receipts. Every member takes its default
 * value by declaration order, starting at 0. Inserting or reordering members shifts the numbers of
 * all members after them.
 */
namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 标签模板索引
    /// </summary>
    public enum LABELTPLINDEX
    {
        /// <summary>
        /// Values run from 0 to 8.
        /// </summary>
        COMMODITYNAME,
        PRICE,
        PAGE,
        REMARK,
        SERIALNO,
        TIME,
        SHOPNAME,
        PHONE,
        BARCODE,
    }

    /// <summary>
    /// 标签模板
    /// </summary>
    public enum TAGTPLINDEX
    {
        /// <summary>
        /// Values run from 0 to 8, with VIPPRICE last.
        /// </summary>
        SHOPNAME,
        COMMODITYNAME,
        SPECIAL,
        GOODSNO,
        PRODUCTADDR,
        UNIT,
        BARCODE,
        PRICE,
        VIPPRICE
    }

    /// <summary>
    /// 收费票据
    /// </summary>
    public enum CHARGETPLINDEX
    {
       /// <summary>
       /// Values run from 0 to 12, and the trailing comments give each field's printed caption.
       /// </summary>
       TICKETNAME,      //           // 小票点位编号
       SHOPNAME,        //           // 商家名称
       TICKETNO,
       MACNO,           //           // 机台号:
       CASHIER,         //           // 操作员:
       TIME,            //           // 日期时间:
       /// <summary>
       /// Separator line placed before the card holder fields.
       /// </summary>
       CSPLIT,          //           //-------以下为卡片数据---------
       NAME,            //           // 姓名：
       CARD,            //           // 卡号:
       LASTBALANCE,     //           // 上次余额:
       CHARGE,          //           // 本次充值:
       PRESENT,         //           // 本次赠送:
       CURBALANCE,      //           // 本次余额:
    }

    /// <summary>
    /// 销售小票
    /// </summary>
    public enum SALETPLINDEX
    {
        /// <summary>
        /// Values run from 0 to 32. The TITLE members from 9 to 13 are column headers that match
        /// ITEM members 14 to 18.
        /// </summary>
        TICKETNAME,
        TOPLOGO,
        TITLE,
        SHOPNAME,
        SHOPNO,
        CASHIERNO,
        SALESNO,
        TICKETNO,
        SERIALNO,
        TITLENAME,
        TITLEQTY,
        TITLEPRICE,
        TITLEAMT,
        TITLEDISCOUNT,
        ITEMNAME,
        ITEMQTY,
        ITEMPRICE,
        ITEMAMT,
        ITEMDISCOUNT,
        /// <summary>
        /// SSPLIT1 to SSPLIT3 are separator lines between the item, total and payment sections.
        /// </summary>
        SSPLIT1,
        SSPLIT2,
        TOTALTITLE,
        TOTALQTY,
        TOTALAMT,
        TOTALDISCOUNT,
        CUSTOMERNO,
        SALESTIME,
        SSPLIT3,
        PAY,
        CHANGE,
        REMARK,
        FOOTER,
        BOTTOMLOGO
    }

    /// <summary>
    /// 交班报表
    /// </summary>
    public enum HANDOVERTPLINDEX
    {
        /// <summary>
        /// Values run from 0 to 27. Each amount's TITLE member comes directly before its value, for
        /// example SALEAMTTITLE is 10 and SALEAMT is 11.
        /// </summary>
        TICKETNAME,
        HSPLIT1,
        SHOPNO,
        MACNO,
        CASHIER,
        STARTTIME,
        ENDTIME,
        HSPLIT2,
        PETTYCASHTITLE,
        PETTY,
        SALEAMTTITLE,
        SALEAMT,
        RETAMTTITLE,
        RETAMT,
        CANCELAMTTITLE,
        CANCELAMT,
        RECHAGEAMTTITLE,
        RECHAGEAMT,
        FREEAMTTITLE,
        FREEAMT,
        TOTALAMTTITLE,
        TOTALAMT,
        /// <summary>
        /// The remark member comes before its separator here, while HSPLIT4REMARK comes after
        /// HSPLIT4.
        /// </summary>
        HSPLIT3REMARK,
        HSPLIT3,
        PAYNAME,
        PAYAMT,
        HSPLIT4,
        HSPLIT4REMARK,
    }

    /// <summary>
    /// 积分兑换小票
    /// </summary>
    public enum EXCHANGETPLINDEX
    {
        /// <summary>
        /// Values run from 0 to 18. The TITLE members from 13 to 15 head the ITEM columns from 16
        /// to 18.
        /// </summary>
        TICKETNAME,
        SHOPNAME,
        TICKETNO,
        MACNO,
        CASHIER,
        TIME,
        ESPLIT1,
        NAME,
        CARD,
        ENABLEPOINT,
        EXCHANGE,
        SURPLUS,
        ESPLIT2,
        TITLEPOINT,
        TITLENAME,
        TITLEQTY,
        ITEMPOINT,
        ITEMNAME,
        ITEMQTY,
    }
}
