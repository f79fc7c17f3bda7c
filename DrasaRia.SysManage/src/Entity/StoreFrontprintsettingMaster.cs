/*
 * Holds one store's receipt print setting as a plain data record. Every value, including times and
 * creator names, is a string kept behind a property whose setter writes the backing field only
 * when the new value differs. The one exception is isupload, an int auto-property. There is no
 * validation, conversion or event, so whatever a caller assigns, null included, is read back
 * unchanged.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 收银机打印机设置
    /// </summary>
    public class StoreFrontprintsettingMaster
    {
        /// <summary>
        /// Each backing field starts as null, so a property that was never assigned reads back null
        /// rather than an empty string.
        /// </summary>
        private string _id;
        private string _storeid;
        private string _printtype;
        private string _contenttemplate;
        private string _printsize;
        private string _remark;
        private string _imgpath1;
        private string _imgpath2;
        private string _define1;
        private string _define2;
        private string _createdtime;
        private string _createdby;
        private string _lastupdateby;
        private string _lastupdatetime;
        /// <summary>
        /// 主键
        /// </summary>
        public string id
        {
            get { return _id; }
            set
            {
                // String == compares by value, ordinally, so assigning an equal string (or null
                // over null) leaves the field untouched. The same guard repeats in every setter
                // below.
                if (_id == value)
                    return;
                _id = value;
            }
        }

        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get { return _storeid; } set { if (_storeid == value) return; _storeid = value; } }
        /// <summary>
        /// 小票类型
        /// </summary>
        public string printType { get { return _printtype; } set { if (_printtype == value) return; _printtype = value; } }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string contentTemplate { get { return _contenttemplate; } set { if (_contenttemplate == value) return; _contenttemplate = value; } }
        /// <summary>
        /// 打印机模板宽度
        /// </summary>
        public string printSize { get { return _printsize; } set { if (_printsize == value) return; _printsize = value; } }
        /// <summary>
        /// 门店掉打印机模板备注
        /// </summary>
        public string remark { get { return _remark; } set { if (_remark == value) return; _remark = value; } }
        /// <summary>
        /// 收银单消费二维码图片地址，可修改
        /// </summary>
        public string imgPath1 { get { return _imgpath1; } set { if (_imgpath1 == value) return; _imgpath1 = value; } }
        /// <summary>
        /// 收银单 微信收款二维码图片地址，可修改
        /// </summary>
        public string imgPath2 { get { return _imgpath2; } set { if (_imgpath2 == value) return; _imgpath2 = value; } }
        /// <summary>
        /// define1 and define2 have no documented meaning and are given no interpretation here; any
        /// string is stored as given.
        /// </summary>
        public string define1 { get { return _define1; } set { if (_define1 == value) return; _define1 = value; } }
        public string define2 { get { return _define2; } set { if (_define2 == value) return; _define2 = value; } }
        /// <summary>
        /// Creation and update times are plain strings, not DateTime, so no format is enforced.
        /// Code that writes and parses them must agree on one.
        /// </summary>
        public string createdTime { get { return _createdtime; } set { if (_createdtime == value) return; _createdtime = value; } }
        public string createdBy { get { return _createdby; } set { if (_createdby == value) return; _createdby = value; } }
        public string lastUpdateBy { get { return _lastupdateby; } set { if (_lastupdateby == value) return; _lastupdateby = value; } }
        public string lastUpdateTime { get { return _lastupdatetime; } set { if (_lastupdatetime == value) return; _lastupdatetime = value; } }

        /// <summary>
        /// 过账状态
        /// </summary>
        public int isupload { get; set; }
    }
}
