/*
 * Holds one table-fee sales document header together with its detail lines in
 * posPreSalesdetailList, and adds a few values computed from the stored fields. salesYear and
 * salesMonth slice salesDate, sellingAmt combines retailAmt and discountAmt, and
 * bCustAllowWholesPoint checks salesType and ttlpointValue. Many properties wrap explicit private
 * fields, while others are auto-properties. Field-based serializers enabled by [Serializable]
 * store fields rather than properties, so renaming a backing field, or converting a property
 * between the two forms, changes what is written. Computed properties have no field and are
 * rebuilt on every read.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.API
{
    /// <summary>
    /// 桌位费销售单
    /// </summary>
    [Serializable]
    public class TableSalesHMaster
    {
        /// <summary>
        /// No setter validates input; every member accepts null, and amounts are nullable decimals.
        /// </summary>
        private string _id;
        public string id { get => _id; set => _id = value; }

        private string _sellerid;
        /// <summary>
        /// storeId is stored in the field _sellerid, so code inside this class reading _sellerid
        /// gets the store id.
        /// </summary>
        public string storeId { get => _sellerid; set => _sellerid = value; } 
        private string _storecode;
        public string storeCode { get => _storecode; set => _storecode = value; } 
        private string _salesno;
        public string salesNo { get => _salesno; set => _salesno = value; } 
        private string _salestype;
        public string salesType { get => _salestype; set => _salestype = value; } 
        private string _salesdate;
        /// <summary>
        /// salesDate is kept as text, and salesYear and salesMonth take its first 4 and 7
        /// characters without parsing it.
        /// </summary>
        public string salesDate { get => _salesdate; set => _salesdate = value; } 
        private string _salestime;
        public string salesTime { get => _salestime; set => _salestime = value; } 
        private decimal? _retailamt;
        /// <summary>
        /// retailAmt and discountAmt are the only inputs to sellingAmt; if either is null,
        /// sellingAmt is null too.
        /// </summary>
        public decimal? retailAmt { get => _retailamt; set => _retailamt = value; } 
        public decimal? salesAmt { get; set; } 
        public decimal? vIPDiscAmt { get; set; } 
        public decimal? discountAmt { get; set; } 
        public decimal? tTLDiscAmt { get; set; } 
        private string _ttldiscbyid;
        public string tTLDiscById { get => _ttldiscbyid; set => _ttldiscbyid = value; } 
        private string _ttldiscbycode;
        public string tTLDiscByCode { get => _ttldiscbycode; set => _ttldiscbycode = value; } 
        private string _ttldiscbyname;
        public string tTLDiscByName { get => _ttldiscbyname; set => _ttldiscbyname = value; } 
        private decimal? _payamt;
        public decimal? payAmt { get => _payamt; set => _payamt = value; } 
        public decimal? changeAmt { get; set; } 
        private string _custid;
        public string custId { get => _custid; set => _custid = value; } 
        private string _custcode;
        public string custCode { get => _custcode; set => _custcode = value; } 
        private string _custname;
        public string custName { get => _custname; set => _custname = value; } 
        private string _custphone;
        public string custPhone { get => _custphone; set => _custphone = value; } 
        private string _birthday;
        public string birthDay { get => _birthday; set => _birthday = value; } 
        private string _custgradeid;
        public string custGradeId { get => _custgradeid; set => _custgradeid = value; } 
        private string _custgradecode;
        public string custGradeCode { get => _custgradecode; set => _custgradecode = value; } 
        private string _custgradename;
        public string custGradeName { get => _custgradename; set => _custgradename = value; } 
        private string _posid;
        public string posId { get => _posid; set => _posid = value; } 
        private string _remark;
        public string remark { get => _remark; set => _remark = value; } 
        private string _payInfo;
        public string payInfo { get => _payInfo; set => _payInfo = value; } 
        private string _cashierid;
        public string cashierId { get => _cashierid; set => _cashierid = value; } 
        private string _cashiercode;
        public string cashierCode { get => _cashiercode; set => _cashiercode = value; } 
        private string _cashiername;
        public string cashierName { get => _cashiername; set => _cashiername = value; } 
        private string _salesmanid1;
        public string salesmanId1 { get => _salesmanid1; set => _salesmanid1 = value; } 
        private string _salesmancode1;
        public string salesmanCode1 { get => _salesmancode1; set => _salesmancode1 = value; } 
        private string _salesmanname1;
        public string salesmanName1 { get => _salesmanname1; set => _salesmanname1 = value; } 
        private string _salesmanid2;
        public string salesmanId2 { get => _salesmanid2; set => _salesmanid2 = value; } 
        private string _salesmancode2;
        public string salesmanCode2 { get => _salesmancode2; set => _salesmancode2 = value; } 
        private string _salesmanname2;
        public string salesmanName2 { get => _salesmanname2; set => _salesmanname2 = value; } 
        private int? _isupload;
        /// <summary>
        /// isUpload and isDelete are nullable ints, so an unset flag is null rather than 0.
        /// </summary>
        public int? isUpload { get => _isupload; set => _isupload = value; } 
        private int? _isdelete;
        public int? isDelete { get => _isdelete; set => _isdelete = value; } 
        private string _createdtime;
        public string createdTime { get => _createdtime; set => _createdtime = value; } 
        private string _createdby;
        public string createdBy { get => _createdby; set => _createdby = value; } 

        /// <summary>
        /// Rounds the difference to two places, so the result keeps its cents: retail
        /// 100.456 less discount 10 gives 90.46. Because the nullable
        /// subtraction yields null when either operand is null, a missing discount is treated as
        /// null, not as zero.
        /// </summary>
        public decimal? sellingAmt => DataParse.GetDecimal(retailAmt - discountAmt, 2);

        public string returnSalesId { get; set; }
        public string returnSalesNo { get; set; }
        public string voidSalesId { get; set; }
        public string voidSalesNo { get; set; }
        public string voidSalesBy { get; set; }
        public string voidSalesTime { get; set; }
        /// <summary>
        /// bCustAllowWholesPoint reads ttlpointValue; a null or non-positive value makes it false.
        /// </summary>
        public decimal? ttlpointValue { get; set; }
        public decimal? beforeTTLPoint { get; set; }
        public string serialNum { get; set; }
        public decimal? salesQty { get; set; }
        public decimal? fullMarkdownAmt { get; set; }
        public string fullMarkDownName { get; set; }
        public string fullMarkDownNo { get; set; }

        /// <summary>
        /// The backing fields _pOSType, _autoSalesRemind and _status are declared further down; C#
        /// allows a field to be used before its declaration.
        /// </summary>
        public string pOSType { get => _pOSType; set => _pOSType = value; }

        public int? autoSalesRemind { get=>_autoSalesRemind; set=> _autoSalesRemind=value;}
        /// <summary>
        /// The detail list is not initialized here, so it stays null until assigned; add lines only
        /// after setting it.
        /// </summary>
        public List<TableSalesDetailMaster> posPreSalesdetailList { get; set; }

        public string salesTypeName { get; set; }
        public string isSyn { get; set; }
        /// <summary>
        /// A salesDate of 5 or 6 characters yields a salesYear of its first four characters but an
        /// empty salesMonth; a null or shorter value yields empty strings for both.
        /// </summary>
        public string salesYear => !string.IsNullOrEmpty(salesDate) && salesDate.Length >= 4 ? salesDate.Substring(0, 4) : string.Empty;
        public string salesMonth => !string.IsNullOrEmpty(salesDate) && salesDate.Length >= 7 ? salesDate.Substring(0, 7) : string.Empty;

        /// <summary>
        /// status, saleStatus and cancelStatus are separate strings; nothing in this class keeps
        /// them consistent.
        /// </summary>
        public string status { get => _status; set => _status = value; }
        private decimal? _costAmt;

        /// <summary>
        /// costAmt is stored only; sellingAmt and the other computed values do not use it.
        /// </summary>
        public decimal? costAmt { get => _costAmt; set => _costAmt = value; }

        public decimal? roundAmt { get; set; }   //舍零金额 （*****）

        private string _pOSType;
        private int? _autoSalesRemind;
        private string _status;

        public decimal? custBalance { get; set; }

        private string _storename;

        /// <summary>
        /// storeName is independent of storeId and storeCode, so each must be set separately.
        /// </summary>
        public string storeName { get=>_storename; set => _storename = value; }

        public string handoverId { get; set; }

        private string _custaddr;

        public string custAddr { get => _custaddr; set => _custaddr = value; }

        /// <summary>
        /// saleStatus is an auto-property with no link to the _status field behind status.
        /// </summary>
        public string saleStatus { get; set; }

        /// <summary>
        /// define1 and define2 are free-form strings that nothing in this class reads.
        /// </summary>
        public string define1 { get; set; }
        public string define2 { get; set; }

        /// <summary>
        /// ObjectState is a DataState value carried with the object; this class never sets or reads
        /// it.
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// 小票整单优惠
        /// </summary>
        public decimal? fullOrderDiscount { get; set; }
        /// <summary>
        /// 单品总折扣金额
        /// </summary>
        public decimal? singleTTLDiscAmt { get; set; }

        /// <summary>
        /// 小票整单总折扣金额
        /// </summary>
        public decimal? fullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 0: 正常  1: 挂单  2: 挂单失败
        /// </summary>
        public string cancelStatus { get; set; }

        /// <summary>
        /// 全单退货累计退货数量
        /// </summary>
        public decimal? allReturnQty { get; set; }

        private string _storesyscode;
        /// <summary>
        /// storeSysCode sits alongside storeCode, and the class does not derive either one from the
        /// other.
        /// </summary>
        public string storeSysCode { get=> _storesyscode; set=> _storesyscode=value; }

        /// <summary>
        /// 电商平台提成比例
        /// </summary>
        private decimal? _SalesDeductRate;
 
        /// <summary>
        /// Backed by _SalesDeductRate; a missing rate remains null rather than 0.
        /// </summary>
        public decimal? salesDeductRate { get => _SalesDeductRate; set => _SalesDeductRate = value; }

        /// <summary>
        /// True only when salesType is exactly "W" (ordinal, case-sensitive) and ttlpointValue
        /// exceeds zero. For example, "W" with 5 gives true, "W" with 0 or null gives false, and
        /// "w" with 5 gives false.
        /// </summary>
        public bool bCustAllowWholesPoint
        {
            get
            {
                // salesType is null-checked first, so an unset salesType returns false instead of
                // throwing.
                if (!string.IsNullOrEmpty(salesType) && salesType.Equals("W"))
                {
                    if (ttlpointValue.GetValueOrDefault()>0&& ttlpointValue.HasValue)
                    {
                        return true;
                    }            
                }
                return false;
                   
            }
        }

        /// <summary>
        /// 单据单号
        /// </summary>
        public string mealNo { get; set; }
        /// <summary>
        /// 桌号
        /// </summary>
        public string tableNo { get; set; }
        /// <summary>
        /// 占用时长
        /// </summary>
        public decimal? usedTimed { get; set; }
        /// <summary>
        /// 人数
        /// </summary>
        public decimal? personNum { get; set; }
        /// <summary>
        /// 预收金额
        /// </summary>
        public decimal? preAmt { get; set; }
        /// <summary>
        /// 预收金额支付方式
        /// </summary>
        public string preAmtPayName { get; set; }
        /// <summary>
        /// 所属区域ID
        /// </summary>
        public string areaId { get; set; }
        /// <summary>
        /// 所属区域代码
        /// </summary>
        public string areaCode { get; set; }
        /// <summary>
        /// 所属区域名称
        /// </summary>
        public string areaName { get; set; }
        /// <summary>
        /// 桌位ID
        /// </summary>
        public string tableId { get; set; }
        /// <summary>
        /// 桌位代码
        /// </summary>
        public string tableCode { get; set; }
        /// <summary>
        /// 桌位名称
        /// </summary>
        public string tableName { get; set; }
        /// <summary>
        /// 扩展字段JSON
        /// </summary>
        public string extraJson { get; set; }
    }
}
