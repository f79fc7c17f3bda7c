/*
 * Request model for adding a single-spec item: CloudSpecificationAddMaster pairs one SPU header
 * (CloudSpecificationMaster) with a list of item rows. The header's properties are plain get/set
 * pairs over private fields, or auto-properties, with no validation, so the required and optional
 * notes on the fields are not enforced here. Prices are decimal and isStock and pointValue are
 * int, so these can't be null and read 0 when never set. The other fields are strings and read
 * null until assigned.
 */
using System.Collections.Generic;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.Common;
namespace DrasaRia.API
{
    //单规格商品主表 操作实体
    public class CloudSpecificationAddMaster
    {
        /// <summary>
        /// The single SPU header that the rows in posItemList belong to.
        /// </summary>
        public CloudSpecificationMaster itemSpu { get; set; }

        /// <summary>
        /// Item rows of type ColubSpecificationItemMaster; the list is null until a caller assigns
        /// one.
        /// </summary>
        public List<ColubSpecificationItemMaster> posItemList { get; set; } 
    }

    public class CloudSpecificationMaster
    {
        /// <summary>
        /// Backing fields for the hand-written properties below. Each property reads and writes
        /// only its own field with no conversion, so a field and its property always hold the same
        /// value.
        /// </summary>
        private string _id;
        private string _storeid;  //店内码 必传
        private string _spucode;  //SPU编码  必传
        private string _spuname;  //商品全称  （POS中的商品全称） 必传
        private string _pycode;   // 商品简码  必传
        private string _unitid;  //单位编码 选填
        private string _categoryid;  //分类ID 选填
        private string _brandid;   //品牌ID 选填
        private string _vendorid;    //供应商编码 选填
        /// <summary>
        /// Both default prices are decimal, so an unset price is 0 rather than missing.
        /// </summary>
        private decimal _purchaseprice;  //默认进价 必传
        private decimal _retailprice;  //默认零售价 必传
        private string _itemtype;  //商品类型 必传
        private string _deducttype;  //0固定金额 1比例 是返利固定金额还是百分比 选填
        private decimal _deductvalue;  //分享人提成比例0-99% 选填
        private string _status;  //0审核 1停用 必填
        /// <summary>
        /// Unlike the other flags, which are strings, isStock is an int, so it carries 0 or 1 as a
        /// number.
        /// </summary>
        private int _isstock;  // 0不记库存 1库存形商品  在cloulitem中判断
        private string _measureflag;   //0商品数据1重量2可称重商品 选填
        private string _ispoint;   //0不累计积分 1累计积分  选填
        /// <summary>
        /// An int, so a point value is a whole number.
        /// </summary>
        private int _pointvalue;   //累计积分 1积分=? 元 选填
        private string _isenjoyvipprice;   // 0执行非会员价1执行会员价 选填
        private decimal _vipprice1;  //会员1价 购物车传值须传
        private decimal _wholeprice1;  //批发1价格 选填
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string storeId
        {
            get
            {
                return _storeid;
            }
            set
            {
                _storeid = value;
            }
        }
        /// <summary>
        /// These auto-properties have no backing field above. Dates, day counts, prices and flags
        /// among them are all held as text, so values such as minPrice or validityDays are not
        /// checked as numbers here.
        /// </summary>
        public string storeSysCode { get; set; }
        public string productionDate { get; set; }
        public string validityDays { get; set; }
        public string unPrice { get; set; }
        public string unQuantity { get; set; }
        public string isLabelPrint { get; set; }
        public string fullName { get; set; }
        public string isFree { get; set; }
        public string minPrice { get; set; }
        public string isDiscount { get; set; }
        public string spuCode
        {
            get
            {
                return _spucode;
            }
            set
            {
                _spucode = value;
            }
        }
        public string spuName
        {
            get
            {
                return _spuname;
            }
            set
            {
                _spuname = value;
            }
        }
        public string pyCode
        {
            get
            {
                return _pycode;
            }
            set
            {
                _pycode = value;
            }
        }
        public string unitId
        {
            get
            {
                return _unitid;
            }
            set
            {
                _unitid = value;
            }
        }
        public string categoryId
        {
            get
            {
                return _categoryid;
            }
            set
            {
                _categoryid = value;
            }
        }
        public string brandId
        {
            get
            {
                return _brandid;
            }
            set
            {
                _brandid = value;
            }
        }
        public string vendorId
        {
            get
            {
                return _vendorid;
            }
            set
            {
                _vendorid = value;
            }
        }
        public decimal purchasePrice
        {
            get
            {
                return _purchaseprice;
            }
            set
            {
                _purchaseprice = value;
            }
        }
        public decimal retailPrice
        {
            get
            {
                return _retailprice;
            }
            set
            {
                _retailprice = value;
            }
        }
        public string itemType
        {
            get
            {
                return _itemtype;
            }
            set
            {
                _itemtype = value;
            }
        }
        public string deductType
        {
            get
            {
                return _deducttype;
            }
            set
            {
                _deducttype = value;
            }
        }
        public decimal deductValue
        {
            get
            {
                return _deductvalue;
            }
            set
            {
                _deductvalue = value;
            }
        }
        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        /// <summary>
        /// The setter accepts any int; nothing here limits it to 0 or 1.
        /// </summary>
        public int isStock
        {
            get
            {
                return _isstock;
            }
            set
            {
                _isstock = value;
            }
        }
        public string measureFlag
        {
            get
            {
                return _measureflag;
            }
            set
            {
                _measureflag = value;
            }
        }
        public string isPoint
        {
            get
            {
                return _ispoint;
            }
            set
            {
                _ispoint = value;
            }
        }
        public int pointValue
        {
            get
            {
                return _pointvalue;
            }
            set
            {
                _pointvalue = value;
            }
        }
        public string isEnjoyVIPPrice
        {
            get
            {
                return _isenjoyvipprice;
            }
            set
            {
                _isenjoyvipprice = value;
            }
        }
        public decimal vipPrice1
        {
            get
            {
                return _vipprice1;
            }
            set
            {
                _vipprice1 = value;
            }
        }
        public decimal wholePrice1
        {
            get
            {
                return _wholeprice1;
            }
            set
            {
                _wholeprice1 = value;
            }
        }
        /// <summary>
        /// Two more string flags stored as auto-properties, like the block after storeId.
        /// </summary>
        public string isOnlineSale { get; set; }
        public string isColorSize { get; set; }
    }

    public class dynamicAttr
    {
          
    }
}
