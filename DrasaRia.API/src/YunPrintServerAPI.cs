/*
 * Defines data classes for cloud printing: a printer entry, a paged list of template-type entries,
 * two small printer and template selection shapes, and a sales header with a sales line record.
 * Every class is a bag of auto-properties with no constructors, logic or validation. Each property
 * holds what was assigned and otherwise starts at its type default. No object references join the
 * classes; they share only plain string and number properties.
 */
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json;
using DrasaRia.Common;
using DrasaRia.SysManage;
namespace DrasaRia.API
{
    /// <summary>
    /// 云打印实体类
    /// </summary>
    public class YunPrintData
    {
        public string id
        {
            get;
            set;
        }
        public string sn
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string printerBrand
        {
            // Declaring set before get has no effect. printerBrand behaves exactly like the other
            // properties.
            set;
            get;
        }
    }


    /// <summary>
    /// 文件类型的实体类
    /// </summary>
    public class YunTemplateTypeMaster
    {
        /// <summary>
        /// total and size are independent ints. Nothing ties either of them to records.Count, so
        /// they can disagree with the list actually held.
        /// </summary>
        public int total
        {
            get;
            set;
        }
        public int size
        {
            get;
            set;
        }
        /// <summary>
        /// records starts as null, not as an empty list. If a JSON source omits it, deserialization
        /// leaves it null, and a foreach over it then throws NullReferenceException, so check it
        /// before iterating.
        /// </summary>
        public List<YunTemplateTypeData> records
        {
            get;
            set;
        }
    }

    public class YunTemplateTypeData
    {
        public string id
        {
            get;
            set;
        }
        public string printerName
        {
            set;
            get;
        }
        public string printerBrand
        {
            get;
            set;
        }
        public string templateType
        {
            get;
            set;
        }

    }

    /// <summary>
    /// 相关的打印
    /// </summary>
    public class YunPrintNew
    {
        /// <summary>
        /// The printer serial and template type are two free strings. Neither is checked against
        /// any YunTemplateTypeData list.
        /// </summary>
        public string printSn   
        {
            get;
            set;
        }

        public string templateType
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 需要打印头和行的
    /// </summary>
    public class YunPrintNewExend
    {
        /// <summary>
        /// Unlike the other classes here, this one uses PascalCase names. Serialized with Json.NET
        /// defaults, its keys come out as PrintName, PrintSn and PrintTemType rather than in
        /// camelCase.
        /// </summary>
        public string PrintName
        {
            get;
            set;
        }
        public string PrintSn
        {
            get;
            set;
        }
        public string PrintTemType
        {
            set;
            get;
        }
    }

    /// <summary>
    /// 必填的
    /// </summary>
    public class YunPrintSalesh
    {
        /// <summary>
        /// The header totals (salesAmt, payAmt, discountAmt, changeAmt, profit and the rest) are
        /// independent decimals. No property is computed from another, so setting salesAmt does not
        /// change payAmt or profitAmt, and the caller has to keep them consistent.
        /// </summary>
        public string mealNo
        {
            get;
            set;
        }

        public decimal boxFee
        {
            get;
            set;
        }
        public string cancelStatus
        {
            get;
            set;
        }
        public string cashierCode
        {
            get;
            set;
        }
        public string cashierId
        {
            get;
            set;
        }
        public string cashierName
        {
            get;
            set;
        }
        public decimal changeAmt
        {
            get;
            set;
        }
        public decimal costAmt
        {
            get;
            set;
        }
        public string createdBy
        {
            get;
            set;
        }
        public string createdTime
        {
            get;
            set;
        }
        public decimal custBalance
        {
            get;
            set;
        }
        public string custCode
        {
            get;
            set;
        }
        public string custGradeId
        {
            get;
            set;
        }
        public string custGradeName
        {
            get;
            set;
        }
        public string custId
        {
            get;
            set;
        }
        public string custName
        {
            get;
            set;
        }
        public decimal deliverFee
        {
            get;
            set;
        }
        public decimal discountAmt
        {
            get;
            set;
        }

        public decimal fullMarkdownAmt
        {
            get;
            set;
        }
        public decimal fullOrderTTLDiscAmt
        {
            get;
            set;
        }
        public decimal gainAmt
        {
            get;
            set;
        }
        public string id
        {
            get;
            set;
        }
        public string info
        {
            get;
            set;
        }
        /// <summary>
        /// isDelete and isUpload are int flags, while cancelStatus, payStatus, saleStatus and
        /// status are strings. The header therefore mixes numeric and text status encodings.
        /// </summary>
        public int isDelete
        {
            get;
            set;
        }
        public int isUpload
        {
            get;
            set;
        }
        public string orderChannel
        {
            get;
            set;
        }
        public decimal payAmt
        {
            get;
            set;
        }
        public string payInfo
        {
            get;
            set;
        }
        public string payStatus
        {
            get;
            set;
        }
        /// <summary>
        /// This property is spelled posid here and posId in the line class. Json.NET matches keys
        /// case-insensitively when reading, but writes the exact property name, so the two classes
        /// produce different keys on output.
        /// </summary>
        public string posid
        {
            get;
            set;
        }
        public string postype
        {
            get;
            set;
        }
        public decimal profit
        {
            get;
            set;
        }
        public decimal profitAmt
        {
            get;
            set;
        }
        /// <summary>
        /// profitRate is stored as given. The class does not compute it from profitAmt and
        /// salesAmt, and does not fix whether it is a fraction or a percentage.
        /// </summary>
        public decimal profitRate
        {
            get;
            set;
        }
        public string remark
        {
            get;
            set;
        }
        public decimal retailAmt
        {
            get;
            set;
        }
        public decimal roundAmt
        {
            get;
            set;
        }
        public string saleStatus
        {
            get;
            set;
        }
        public decimal salesAmt
        {
            get;
            set;
        }
        public decimal salesAmt2
        {
            get;
            set;
        }
        /// <summary>
        /// salesDate, salesMonth, salesYear and salesTime are separate strings with no cross-check.
        /// A header can therefore carry a month that does not match its date unless the code
        /// filling it keeps them in step.
        /// </summary>
        public string salesDate
        {
            get;
            set;
        }
        public string salesMonth
        {
            get;
            set;
        }
        public string salesNo
        {
            get;
            set;
        }
        public decimal salesQty
        {
            get;
            set;
        }
        public string salesTime
        {
            get;
            set;
        }
        public string salesType
        {
            get;
            set;
        }
        public string salesYear
        {
            get;
            set;
        }
        public decimal serviceFee
        {
            get;
            set;
        }
        public string status
        {
            get;
            set;
        }
        public string storeId
        {
            get;
            set;
        }
        public string storeName
        {
            get;
            set;
        }
        public string storeSysCode
        {
            get;
            set;
        }
        public string sysUpdateTime
        {
            get;
            set;
        }

    }

    public class YunPrintSalesdetail
    {
        public decimal boxFee
        {
            get;
            set;
        }
        public string brandName
        {
            get;
            set;
        }
        public string cashierCode
        {
            get;
            set;
        }
        public string cashierName
        {
            get;
            set;
        }
        public string cateCode
        {
            get;
            set;
        }
        public string cateName
        {
            get;
            set;
        }
        public string categoryName
        {
            get;
            set;
        }
        public decimal costAmt
        {
            get;
            set;
        }
        public decimal costPrice
        {
            get;
            set;
        }
        public string createdBy
        {
            get;
            set;
        }
        public string createdTime
        {
            get;
            set;
        }
        public string custCode
        {
            get;
            set;
        }
        public string custGradeId
        {
            get;
            set;
        }
        public string custGradeName
        {
            get;
            set;
        }
        public string custName
        {
            get;
            set;
        }
        /// <summary>
        /// gain is an int here, while the header's gainAmt is a decimal. A fractional value needs a
        /// cast to fit, which drops the fraction: (int)1.75m is 1.
        /// </summary>
        public int gain
        {
            get;
            set;
        }
        public string id
        {
            get;
            set;
        }
        public int isDelete
        {
            get;
            set;
        }
        public string isFree
        {
            get;
            set;
        }
        public int isStock
        {
            get;
            set;
        }
        public int isUpload
        {
            get;
            set;
        }
        public string itemCode
        {
            get;
            set;
        }
        public string itemId
        {
            get;
            set;
        }
        public string itemName
        {
            get;
            set;
        }
        public string itemStatus
        {
            get;
            set;
        }
        public string itemType
        {
            get;
            set;
        }
        /// <summary>
        /// lineNo is an int with no uniqueness or ordering check. Duplicate or skipped line numbers
        /// are stored as given.
        /// </summary>
        public int lineNo
        {
            get;
            set;
        }
        public string measureFlag
        {
            get;
            set;
        }
        public decimal minPrice
        {
            get;
            set;
        }
        public string orderChannel
        {
            get;
            set;
        }
        public string payInfo
        {
            get;
            set;
        }
        public string posId
        {
            get;
            set;
        }
        public decimal profitAmt
        {
            get;
            set;
        }
        public string relatedType
        {
            get;
            set;
        }
        public decimal retailPrice
        {
            get;
            set;
        }
        public decimal roundAmt
        {
            get;
            set;
        }
        public decimal salesAmt
        {
            get;
            set;
        }
        public string salesDate
        {
            get;
            set;
        }
        public string salesId
        {
            get;
            set;
        }
        public string salesMonth
        {
            get;
            set;
        }
        public string salesNo
        {
            get;
            set;
        }
        public string salesNum
        {
            get;
            set;
        }
        public decimal salesPrice
        {
            get;
            set;
        }
        /// <summary>
        /// salesQty is a decimal, so fractional quantities such as 0.25 are held exactly. The class
        /// never multiplies it by salesPrice, so salesAmt is whatever was assigned.
        /// </summary>
        public decimal salesQty
        {
            get;
            set;
        }
        public string salesTime
        {
            get;
            set;
        }

        public string salesType
        {
            get;
            set;
        }
        public string salesYear
        {
            get;
            set;
        }
        public decimal serviceFee
        {
            get;
            set;
        }
        public string specificateion
        {
            get;
            set;
        }
        public string storeId
        {
            get;
            set;
        }
        public string storeName
        {
            get;
            set;
        }
        public string storeSysCode
        {
            get;
            set;
        }
        public decimal sumCostPrice
        {
            get;
            set;
        }
        public string sysUpdateTime
        {
            get;
            set;
        }
        public decimal ttldiscAmt
        {
            get;
            set;
        }
        public string unitName
        {
            get;
            set;
        }
        public string vendorId
        {
            get;
            set;
        }
        public string vendorName
        {
            get;
            set;
        }
        public decimal vipdiscAmt
        {
            get;
            set;
        }
        /// <summary>
        /// vipprice, vipdiscAmt and ttldiscAmt are independent decimals. None of them is derived
        /// from retailPrice or salesPrice inside this class.
        /// </summary>
        public decimal vipprice
        {
            get;
            set;
        }
    }
}
