/*
 * Holds the POSTwo settings as plain strings, each backed by a public field with an initial
 * default. INIFileTwo.GetSysINITwoData fills every property and substitutes its own fallbacks for
 * empty values. Because the backing fields are public, code can change a value through either the
 * field or the property. No value is parsed or validated here.
 */
namespace DrasaRia.Common
{
    public  class SysINITwo
    {
        /// <summary>
        /// Starts empty, unlike the reader's fallback, so an instance built directly without the
        /// reader has no font name.
        /// </summary>
        public string _lsuifontset = "";
        public string LSUIFontSet
        {
            get { return _lsuifontset; }
            set { _lsuifontset = value; }
        }

        /// <summary>
        /// Default label texts, which the reader keeps when the saved value is empty.
        /// </summary>
        public string _itemlabelcustomname="自定义";
        public string _itemlabelcustom1name="自定义1";
        public string _itemlabelcustom2name="自定义2";
        public string _itemlabelcustom3name="自定义3";
        public string _itemlabelcustom4name="自定义4";

        public string ItemLabelCustomName
        {
            get { return _itemlabelcustomname; }
            set { _itemlabelcustomname = value; }
        }
        public string ItemLabelCustom1Name
        {
            get { return _itemlabelcustom1name; }
            set { _itemlabelcustom1name = value; }
        }
        public string ItemLabelCustom2Name
        {
            get { return _itemlabelcustom2name; }
            set { _itemlabelcustom2name = value; }
        }
        public string ItemLabelCustom3Name
        {
            get { return _itemlabelcustom3name; }
            set { _itemlabelcustom3name = value; }
        }
        public string ItemLabelCustom4Name
        {
            get { return _itemlabelcustom4name; }
            set { _itemlabelcustom4name = value; }
        }


        /// <summary>
        /// This setting and all those below default to "0" and stay strings. Any check of "0"
        /// versus other values happens in the callers.
        /// </summary>
        public string _detailprintloction="0";
        public string DetailPrintLoction
        {
            get { return _detailprintloction; }
            set { _detailprintloction = value; }
        }


        public string _opensvcodevoice = "0";
        public string OpenSVCodeVoice
        {
            get { return _opensvcodevoice; }
            set { _opensvcodevoice = value; }
        }

        public string _opensvcodeform = "0";
        public string OpenSVCodeForm
        {
            get { return _opensvcodeform; }
            set { _opensvcodeform = value; }
        }
        public string _opensvcodeprint = "0";
        public string OpenSVCodePrint
        {
            get { return _opensvcodeprint; }
            set { _opensvcodeprint = value; }
        }

        public string _openscansuccessvoice = "0";

        public string OpenScanSuccessVoice
        {
            get { return _openscansuccessvoice; }
            set { _openscansuccessvoice = value; }
        }

        /// <summary>
        /// Holds whatever string was saved, or "0" when nothing was.
        /// </summary>
        public string _openitemnoexist="0";

        public string OpenItemNoExist
        {
            get { return _openitemnoexist; }
            set { _openitemnoexist = value; }
        }

        public string _openhandleorderprint="0";

        public string OpenHandleOrderPrint
        {
            get { return _openhandleorderprint; }
            set { _openhandleorderprint = value; }
        }

        public string _openpycodepriority="0";

        public string OpenPYCodePriority
        {
            get { return _openpycodepriority; }
            set { _openpycodepriority = value; }
        }


    }
}
