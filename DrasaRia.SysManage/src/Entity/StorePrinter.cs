/*
 * Describes one store printer and turns its short code fields into Chinese display labels. Stored
 * values sit in private fields behind properties whose setters skip assignment when the value is
 * unchanged. Read-only *Name properties map each code to a label, each with its own fallback:
 * printerFaceName treats anything but "D" as the network port, and printerTypeName treats any
 * unknown type as the kitchen ticket. printModeName, printerSpecName and tagTemplateName return an
 * empty string for unknown input. A new instance starts with interface "D", one copy, width 58,
 * beep and cut "Y", and mode 0, which displays as empty.
 */
using System;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 打印机
    /// </summary>
    public class StorePrinter
    {
        private string _id;

        private string _storeid;

        private string _printername;

        private string _printerdi;

        private string _printertype;


        /// <summary>
        /// Defaults to 0, which matches neither 1 nor 2, so printModeName shows an empty string
        /// until a mode is set.
        /// </summary>
        private int _printmode;

        private string _printerspec;

        /// <summary>
        /// _isdelete and _isupload are int flags starting at 0; nothing in this class limits them
        /// to 0 or 1.
        /// </summary>
        private int _isdelete;

        private int _isupload;
        
        private string _createdby;

        private string _createdtime;

        private string _lastupdateby;

        private string _lastupdatetime;

        /// <summary>
        /// id
        /// </summary>
        public string id
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
            }
        }

        /// <summary>
        ///门店ids
        /// </summary>
        public string storeId
        {
            get { return _storeid; }
            set
            {
                if (_storeid == value)
                    return;
                _storeid = value;
            }
        }

        /// <summary>
        ///打印机名称
        /// </summary>
        public string printerName
        {
            get { return _printername; }
            set
            {
                if (_printername == value)
                    return;
                _printername = value;
            }
        }


        /// <summary>
        ///打印机驱动类型
        /// </summary>
        public string printerFace
        {
            // Reads _printerface, which is declared further down with an initializer of "D", so a
            // new printer starts on the driver interface.
            get { return _printerface; }
            set
            {
                if (_printerface == value)
                    return;
                _printerface = value;
            }
        }

        public string printerFaceName
        {
            get
            {
                // Exact, case-sensitive match: "d", null or any other value yields "网口".
                if (_printerface == "D")
                    return "驱动";
                else
                    return "网口";
            }
        }

        /// <summary>
        ///打印机ip/打印机驱动名称
        /// </summary>
        public string printerDI
        {
            // One string holds either an IP or a driver name; the class never checks it against
            // printerFace.
            get { return _printerdi; }
            set
            {
                if (_printerdi == value)
                    return;
                _printerdi = value;
            }
        }

        /// <summary>
        ///打印类型 '内单','客户单','厨单'
        /// </summary>
        public string printerType
        {
            get { return _printertype; }
            set
            {
                if (_printertype == value)
                    return;
                _printertype = value;
            }
        }

        public string printerTypeName
        {
            get
            {
                // Case-sensitive chain. The final else means null or an unrecognised code such as
                // "X" shows as "厨单", unlike printModeName and printerSpecName, which fall back to
                // an empty string.
                if (_printertype == "I")
                    return "内单";
                else if (_printertype == "C")
                    return "客户单";
                else if (_printertype == "L")
                    return "标签";
                else
                return "厨单";
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body whatever their position in the class,
        /// so this "D" default is already in place when printerFace is first read.
        /// </summary>
        private string _printerface = "D";
        
        /// <summary>
        /// LineNo and ObjectState are auto-properties with no logic or guard in this class.
        /// </summary>
        public int LineNo { get; set; }

        public DataState ObjectState { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        private int _printqty = 1;
        /// <summary>
        /// Starts at 1; any int, including zero or negative, is stored as given.
        /// </summary>
        public int printQty { get { return _printqty; } set { if (_printqty == value) return; _printqty = value; } }

        /// <summary>
        /// 打印机宽度
        /// </summary>
        private int _paperwidth = 58;
        /// <summary>
        /// Defaults to 58; any other width is stored as given with no range check.
        /// </summary>
        public int paperWidth
        {
            get { return _paperwidth; }
            set
            {
                if (_paperwidth == value)
                    return;
                _paperwidth = value;
            }
        }

        /// <summary>
        /// 响
        /// </summary>
        private string _beepenable = "Y";
        public string beepEnable
        {
            get { return _beepenable; }
            set
            {
                if (_beepenable == value)
                    return;
                _beepenable = value;
            }
        }
        public string beepEnableName
        {
            get
            {
                // Only exactly "Y" counts as beeping; "y", null or an empty string shows "不响".
                if (_beepenable == "Y")
                    return "响";
                else
                    return "不响";
            }
        }

        /// <summary>
        /// 切纸
        /// </summary>
        private string _autocut = "Y";
        public string autoCut
        {
            get { return _autocut; }
            set
            {
                if (_autocut == value)
                    return;
                _autocut = value;
            }
        }
        public string autoCutName
        {
            get
            {
                // Same rule as the beep label: only exactly "Y" shows "切", and everything else
                // shows "不切".
                if (_autocut == "Y")
                    return "切";
                else
                    return "不切";
            }
        }


        /// <summary>
        /// 打印模式,1一单一切，2一品一切
        /// </summary>
        public int printMode
        {
            get { return _printmode; }
            set
            {
                if (_printmode == value)
                    return;
                _printmode = value;
            }
        }

        public string printModeName
        {
            get
            {
                // Example: printMode 2 gives "一品一切", while 0 (the default) or 3 falls through to
                // the empty string.
                if (_printmode == 1)
                    return "一单一切";
                else if (_printmode == 2)
                    return "一品一切";
                return "";
            }
        }

        /// <summary>
        /// 打印机规格,XY芯烨|斯普瑞特,GB佳博,RD容大
        /// </summary>
        public string printerSpec
        {
            get { return _printerspec; }
            set
            {
                if (_printerspec == value)
                    return;
                _printerspec = value;
            }
        }
        public string printerSpecName
        {
            get
            {
                // Codes are matched exactly and case-sensitively, so "xy" or null gives an empty
                // string rather than a brand label.
                if (_printerspec == "XY")
                    return "芯烨|斯普瑞特";
                else if (_printerspec == "GB")
                    return "佳博";
                else if (_printerspec == "RD")
                    return "容大";
                return "";
            }
        }
        /// <summary>
        /// 标签模板
        /// </summary>
        public string tagTemplate { get; set; }
        public string tagTemplateName {
            get
            {
                // Null or empty templates return early, so the comparisons below only see a
                // non-empty code.
                if (String.IsNullOrEmpty(this.tagTemplate))
                    return String.Empty;
                // String.Compare with ignoreCase true matches regardless of case, so "l99_2" also
                // yields "自定义2". No culture or ordinal option is passed, so the current culture's
                // rules apply.
                if (String.Compare(this.tagTemplate, "L0", true) == 0)
                    return "40*30";
                else if (String.Compare(this.tagTemplate, "L99", true) == 0)
                    return "自定义";
                else if (String.Compare(this.tagTemplate, "L99_1", true) == 0)
                    return "自定义1";
                else if (String.Compare(this.tagTemplate, "L99_2", true) == 0)
                    return "自定义2";
                else if (String.Compare(this.tagTemplate, "L99_3", true) == 0)
                    return "自定义3";
                else if (String.Compare(this.tagTemplate, "L99_4", true) == 0)
                    return "自定义4";
                // Any other code, such as "L1", gives an empty label.
                return String.Empty;
            }
        }
        /// <summary>
        /// Stored as an int flag; the setter accepts any value.
        /// </summary>
        public int isDelete
        {
            get { return _isdelete; }
            set
            {
                if (_isdelete == value)
                    return;
                _isdelete = value;
            }
        }

        public int isUpload
        {
            get { return _isupload; }
            set
            {
                if (_isupload == value)
                    return;
                _isupload = value;
            }
        }
        
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            get { return _createdby; }
            set
            {
                if (_createdby == value)
                    return;
                _createdby = value;
            }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            // Like lastUpdateTime, kept as a plain string with no enforced date format.
            get { return _createdtime; }
            set
            {
                if (_createdtime == value)
                    return;
                _createdtime = value;
            }
        }

        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set
            {
                if (_lastupdateby == value)
                    return;
                _lastupdateby = value;
            }
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set
            {
                if (_lastupdatetime == value)
                    return;
                _lastupdatetime = value;
            }
        }
    }
}
