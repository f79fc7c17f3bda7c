/*
 * Holds one line of a delivery order: the product, price, quantities, subtotal, specification
 * text, and edit and refund figures. Nearly every property is a plain pass-through to a private
 * field or an auto-property. feedingName is the only computed one: it parses the JSON held in
 * feeding into a list of ItemAdditionMaster and formats it for display.
 */
using DrasaRia.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// WaimaiDetailMaster:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class WaimaiDetailMaster
    {
        #region 构造函数
        /// <summary>
        /// The constructor is empty: strings start null, price and total start at 0, and the
        /// nullable quantities and amounts start null.
        /// </summary>
        public WaimaiDetailMaster()
        { }
        #endregion

        #region 私有成员
        /// <summary>
        /// n_WaimaiDetailMaster
        /// </summary> 
        private string _id;
        /// <summary>
        /// price and total are non-nullable, so they read 0 rather than null when a source omits
        /// them, while the quantity, edit and refund fields are nullable and can be absent.
        /// </summary>
        private string _storeId;
        private string _morderid;
        private string _createdtime;
        private string _createdby;
        private string _sysupdatetime;
        private string _itemid;
        private string _goodsname;
        private decimal _price;
        private decimal? _quantity;
        private decimal? _qty;
        private decimal _total;
        private string _newspecs;
        private string _attributes;
        private string _barCode;
        private string _extendcode;
        private string _ingredients;
        private string _storesyscode;
        private string _type;
        private string _unitname;
        private int? _sortno;
        private string _remark;
        private string _color;
        private string _size;
        private string _specification;
        private string _flavor;
        private string _isLabelPrint;
        private decimal? _editqty;
        private decimal? _editamt;
        private decimal? _changeqty;
        private decimal? _changeamt;
        private string _feeding;
        private string _measureFlag;
        #endregion

        #region 公共属性
        /// <summary>
        /// 流水ID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId
        {
            set { _storeId = value; }
            get { return _storeId; }
        }
        /// <summary>
        /// 外卖订单号
        /// </summary>
        public string morderId
        {
            set { _morderid = value; }
            get { return _morderid; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// 创建人员
        /// </summary>
        public string createdBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime
        {
            set { _sysupdatetime = value; }
            get { return _sysupdatetime; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string goodsName
        {
            set { _goodsname = value; }
            get { return _goodsname; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? quantity
        {
            set { _quantity = value; }
            get { return _quantity; }
        }
        /// <summary>
        /// Stored separately from quantity; neither is derived from the other here.
        /// </summary>
        public decimal? qty
        {
            set { _qty = value; }
            get { return _qty; }
        }
        /// <summary>
        /// 小计
        /// </summary>
        public decimal total
        {
            set { _total = value; }
            get { return _total; }
        }
        /// <summary>
        /// 规格新值
        /// </summary>
        public string newSpecs
        {
            set { _newspecs = value; }
            get { return _newspecs; }
        }
        /// <summary>
        /// 常用做法
        /// </summary>
        public string attributes
        {
            set { _attributes = value; }
            get { return _attributes; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string barCode
        {
            set { _barCode = value; }
            get { return _barCode; }
        }
        /// <summary>
        /// 外部扩展编码
        /// </summary>
        public string extendCode
        {
            set { _extendcode = value; }
            get { return _extendcode; }
        }
        /// <summary>
        /// 成份构成
        /// </summary>
        public string ingredients
        {
            set { _ingredients = value; }
            get { return _ingredients; }
        }
        public string StoreSysCode
        {
            set { _storesyscode = value; }
            get { return _storesyscode; }
        }
        /// <summary>
        /// 订单详情类型 1菜品条目明细 2 未接单退回 3接单前退款
        /// </summary>
        public string type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName
        {
            set { _unitname = value; }
            get { return _unitname; }
        }
        /// <summary>
        /// 排序号
        /// </summary>
        public int? sortNo
        {
            set { _sortno = value; }
            get { return _sortno; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public string color
        {
            set { _color = value; }
            get { return _color; }
        }
        /// <summary>
        /// 尺码
        /// </summary>
        public string size
        {
            set { _size = value; }
            get { return _size; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string specification
        {
            set { _specification = value; }
            get { return _specification; }
        }
        /// <summary>
        /// 口味
        /// </summary>
        public string flavor
        {
            set { _flavor = value; }
            get { return _flavor; }
        }

        //此属性不作为外卖商品明细主表 只为组件套菜打印使用
        public string printKitSeting
        {
            // An auto-property with no field in the private region, so it is carried alongside the
            // stored columns.
            get;
            set;
        }
        /// <summary>
        /// 标签打印标记（0：已打印,1：未打印）
        /// </summary>
        public string isLabelPrint
        {
            // Stored as text; nothing here limits it to "0" or "1".
            set { _isLabelPrint = value; }
            get { return _isLabelPrint; }
        }

        /// <summary>
        /// 编辑后数量
        /// </summary>
        public decimal? editqty
        {
            set { _editqty = value; }
            get { return _editqty; }
        }

        /// <summary>
        /// 编辑后金额
        /// </summary>
        public decimal? editamt
        {
            set { _editamt = value; }
            get { return _editamt; }
        }

        /// <summary>
        /// 退款数量
        /// </summary>
        public decimal? changeQty
        {
            set { _changeqty = value; }
            get { return _changeqty; }
        }

        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal? changeAmt
        {
            set { _changeamt = value; }
            get { return _changeamt; }
        }

        /// <summary>
        /// Raw JSON text that feedingName parses on every read, so changing it changes that label
        /// at once.
        /// </summary>
        public string feeding
        {
            set { _feeding = value; }
            get { return _feeding; }
        }

        public string measureFlag
        {
            set { _measureFlag = value; }
            get { return _measureFlag; }
        }

        public string feedingName
        {

            get {
                // A null or empty feeding returns an empty string before any parsing is attempted.
                if (_feeding == null || string.IsNullOrEmpty(_feeding))
                {
                    return "";
                }
                try
                {
                    string strfeeding = string.Empty;
                    // feeding must hold a JSON array of ItemAdditionMaster objects; malformed JSON
                    // throws inside the try block and ends as an empty string.
                    List<ItemAdditionMaster> lstItemFeeding =
                        JsonConvert.DeserializeObject<List<ItemAdditionMaster>>(_feeding);
                    if (lstItemFeeding != null && lstItemFeeding.Count > 0)
                    {
                        // Joins each entry as additionName*mustSelNum and adds a comma after every
                        // entry but the last. For two entries named A with 2 and B with 1, the
                        // result is A*2,B*1.
                        for (int i = 0; i < lstItemFeeding.Count; i++)
                        {
                            if (i == lstItemFeeding.Count - 1)
                            {
                                strfeeding += lstItemFeeding[i].additionName + "*" + lstItemFeeding[i].mustSelNum;
                            }
                            else
                            {
                                strfeeding += lstItemFeeding[i].additionName + "*" + lstItemFeeding[i].mustSelNum + ",";
                            }
                        }
                        return strfeeding;
                    }

                }
                catch { }


                // Reached when parsing failed or produced null or an empty list, so callers get an
                // empty string rather than an exception.
                return "";

            }
            
        }

        /// <summary>
        /// These remaining members are auto-properties that are null until set, and nothing here
        /// links them to the fields above; for example, parentSpuQty and parentSpuSalesAmt are not
        /// derived from quantity or total.
        /// </summary>
        public string relatedType
        {
            get;
            set;
        }

        public string pOrderDetailId
        {
            get;
            set;
        }

        public string ItemCodeName
        {
            get;
            set;
        }

        public string ReturnKPrint
        {
            get;
            set;
        }

        public string mapItemJson
        {
            get;
            set;
        }

        public decimal? weighQty
        {
            get;
            set;
        }

        public string psqtyEdit
        {
            get;
            set;
        }

        /// <summary>
        /// 上级商品名(只用于外卖系统)
        /// </summary>
        public string parentSpuName
        {
            get;
            set;
        }


        /// <summary>
        /// 上级商品数量 (只用于外卖系统)
        /// </summary>
        public decimal? parentSpuQty
        {
            get;
            set;
        }

        /// <summary>
        ///上级商品金额 (只用于外卖系统)
        /// </summary>
        public decimal? parentSpuSalesAmt
        {
            get;
            set;
        }

        public string ItemType
        {
            get;
            set;
        }
        #endregion
    }
}
