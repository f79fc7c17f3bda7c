/*
 * Holds the POS terminal's system settings as one flat object: private and public backing fields,
 * plain get/set properties over them, and a run of auto-properties. Nothing here reads or writes
 * storage. Other code fills the object and reads it back, so each field keeps its type default
 * (null, false, 0) until it is assigned. Most switches are kept as text. Read-only getters turn
 * that text into bools or enum values, for example MergeSales from MergeItem, Countdown from
 * PayCountdown and RoundToType from RoundToAmt. Those getters recompute on every read from the
 * current text, so they follow the latest assignment and give their fallback until the source
 * property is set.
 */
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using ZXing;

namespace DrasaRia.Common
{
    /// <summary>
    /// 系统INI数据空间
    /// </summary>
    public class SysINI
    {
        /// <summary>
        /// Backing fields for the properties below. Most string switches hold "1" or "0" text
        /// rather than bools. No field gets a value in this class, so strings start as null, bools
        /// as false and numbers as 0 until the loader assigns them.
        /// </summary>
        private string _isneedorderprint;
        /// <summary>
        /// Private text behind OpenNoMessage. The class is not partial, so that setter is the only
        /// code that can write it, and the value is stored without any parsing.
        /// </summary>
        private string _opennomessage;
        /// <summary>
        /// This bool and the three after it start false, so PasswordFreeLogin, OpenDisplayWeight,
        /// OpenDisplayNoCode and OpenAutoPos all read off on a new instance until something assigns
        /// them.
        /// </summary>
        private bool _PasswordFreeLogin;
        private bool _OpenDisplayWeight;
        private bool _OpenDisplayNoCode;
        private bool _openAutoPos;
        /// <summary>
        /// Kept as text, so leading zeros or non-digit characters survive exactly as assigned.
        /// MeasureFlagNo hands it back unchanged.
        /// </summary>
        private string _measureFlagNo;
        /// <summary>
        /// Behind IsCloud. It starts false, so the cloud switch reads off on a new instance.
        /// </summary>
        private bool _IsCloud;
        /// <summary>
        /// Despite the Is prefix, this field and the next two are strings. IsPrintItem,
        /// IsPrintItemFZ and IsPrintItemHP therefore return text that callers must compare
        /// themselves, and a null means nothing was assigned.
        /// </summary>
        private string _IsPrintItem;
        private string _IsPrintItemFZ;
        private string _IsPrintItemHP;
        /// <summary>
        /// Text behind PosType. No list of allowed values is enforced here.
        /// </summary>
        private string _posType;
        /// <summary>
        /// The fields from _IsSocket to _IsShowSearchKeyboard are all bools that start false. Each
        /// has its own property, and none of them depends on another.
        /// </summary>
        private bool _IsSocket;
        private bool _IsPrintRecharge;
        private bool _IsPrintCustCash;
        private bool _IsServerSalesPrint;
        private bool _IsPrintShopCard;
        private bool _IsPrintCouponBuy;
        private bool _IsPrintExItem;
        private bool _IsPrintBlanking;
        private bool _IsShowSearchKeyboard;
        /// <summary>
        /// The print-count fields from here to _PrintBlankingNum are strings, not numbers. A count
        /// must be parsed by whoever reads it, and null, empty or non-numeric text is not rejected
        /// here.
        /// </summary>
        private string _PrintRechargeNum;
        private string _PrintDayEndNum;
        private string _PrintCouponBuyNum;
        private string _PrintExItemNum;
        private string _PrintBlankingNum;
        /// <summary>
        /// Text, not bool, so IsDiscountDisplay returns whatever string was stored.
        /// </summary>
        private string _IsDiscountDisplay;
        /// <summary>
        /// The bools from here to _IsUploadSalesData back the matching print and upload switches.
        /// Each starts false and is written only through its own setter.
        /// </summary>
        private bool _IsPrintSalesDetail;
        private bool _IsPrintPickUpPart;
        private bool _IsPickUpPartRemark;
        private bool _IsPrintHK;
        private bool _IsPrintMaiLing;
        private bool _IsUploadSalesData;
        /// <summary>
        /// A 64-bit value behind CloudTimeOut. It can hold any long, including zero and negative
        /// values.
        /// </summary>
        private long _CloudTimeOut;
        /// <summary>
        /// Behind NetWorkState. A new instance reports false until something assigns the state.
        /// </summary>
        private bool _NetWorkState;
        /// <summary>
        /// Behind IsPriceOrTotal. It is false until assigned.
        /// </summary>
        private bool _isPriceOrTotal;
        /// <summary>
        /// Behind AmtRateQuery. It is false until assigned.
        /// </summary>
        private bool _AmtRateQuery;
        /// <summary>
        /// The cash-box and customer-screen fields down to linkCustScreenBaudRate have no
        /// underscore prefix but are still private. Each is read and written only through the
        /// property of the same name with a capital first letter.
        /// </summary>
        private bool isLinkCashBox;
        private string linkCashBoxType;
        private string linkCashBoxInst;
        private bool isLinkCustScreen;
        /// <summary>
        /// The port and baud rate are text, so nothing here checks that they name a real port or a
        /// valid rate.
        /// </summary>
        private string linkCustScreenPort;
        private string linkCustScreenBaudRate;
        /// <summary>
        /// Backs MergeItemType only. MergeSales and ItemMergePrint read the auto-property MergeItem
        /// instead, so assigning MergeItemType changes neither of them.
        /// </summary>
        private string mergeitemtype;
        /// <summary>
        /// These bools are reached through KeyBoard, ShowItemCode, ShowItemSelfNum and
        /// ShowVipPrice. The property names drop the is prefix.
        /// </summary>
        private bool isKeyBoard;
        private bool isShowItemCode;
        private bool isShowItemSelfNum;
        private bool isShowVipPrice;
        /// <summary>
        /// Behind SkinBD. The field and the property have different names, so a search for one will
        /// not find the other.
        /// </summary>
        private string _skin;
        /// <summary>
        /// Colour settings held as text behind GridColorStr and YunLabelColorStr. No colour parsing
        /// happens in this class.
        /// </summary>
        private string _gridcolorstr;
        private string _yunlabelcolorstr;
        /// <summary>
        /// Behind HWSettingKeyStr, whose name is spelled differently from this field.
        /// </summary>
        private string _hwsettingdeystr;
        /// <summary>
        /// Key text behind SuspendKeyStr, stored as given.
        /// </summary>
        private string _suspendkeystr;
        /// <summary>
        /// Text switches behind OpenCustomTableHand and WMCustomEdit.
        /// </summary>
        private string _opencustomtablehand;
        private string _wmcustomedit;
        /// <summary>
        /// The header height and the four margin values are text. Any numeric use needs parsing
        /// first, and nothing here checks them against each other.
        /// </summary>
        private string _hwpageheaderheight;
        private string _hwtopmargin;
        private string _hwbottommargin;
        private string _hwleftmargin;
        private string _hwrightmargin;
        /// <summary>
        /// Backs IsPrintInComeOut. The _IsWMCGD field below backs IsPrintWMCGD, whose name carries
        /// an extra Print.
        /// </summary>
        private bool _IsPrintInComeOut;
        private bool _IsWMCGD;
        /// <summary>
        /// Text behind LogisticsType.
        /// </summary>
        private string _logisticstype;
        /// <summary>
        /// Behind IsPrintRechargeReturn. It is false until assigned.
        /// </summary>
        private bool _IsPrintRechargeReturn;
        /// <summary>
        /// Text behind SalesSatusEnum. It is a plain string, not an enum value, so no conversion
        /// happens on read or write.
        /// </summary>
        private string salesSatusEnum;
        /// <summary>
        /// Text behind MPayCode, stored as given.
        /// </summary>
        private string mPayCode;
        /// <summary>
        /// String behind ISOpenFace, so that switch is text rather than a bool.
        /// </summary>
        private string iSOpenFace;
        /// <summary>
        /// Text behind FacePayChannl.
        /// </summary>
        private string facePayChannl;
        /// <summary>
        /// Text behind ReceiveWMOrder and PrePicking respectively.
        /// </summary>
        private string _receiveWmOrder;
        private string _PrePicking;
        /// <summary>
        /// The drive-instruction and gap settings from here to _IsBarBaseDot are ints that start at
        /// 0. An unassigned setting therefore reads the same as an explicit 0.
        /// </summary>
        private int _IsTagDriveInstructions;
        private int _IsTagDriveInstructions2;
        private int _IsTagDriveInstructions3;
        private int _IsTagDriveInstructions4;
        private int _IsLableDriveInstructions;
        /// <summary>
        /// The unnumbered Custom slot and the slots Custom1 to Custom4 are five separate ints.
        /// Assigning one leaves the others as they were.
        /// </summary>
        private int _IsLableDriveInstructionsCustom;
        private int _IsLableDriveInstructionsCustom1;
        private int _IsLableDriveInstructionsCustom2;
        private int _IsLableDriveInstructionsCustom3;
        private int _IsLableDriveInstructionsCustom4;
        private int _IsPrePackageDriveInstructions;
        private int _IsAmtDriveInstructions;
        /// <summary>
        /// The four tag gaps are separate ints, one per numbered tag slot, each behind its own
        /// property.
        /// </summary>
        private int _IsTagGap;
        private int _IsTagGap2;
        private int _IsTagGap3;
        private int _IsTagGap4;
        private int _IsLableGap;
        /// <summary>
        /// The custom label gaps follow the same five-slot pattern as the custom drive instructions
        /// above.
        /// </summary>
        private int _IsLableGapCustom;
        private int _IsLableGapCustom1;
        private int _IsLableGapCustom2;
        private int _IsLableGapCustom3;
        private int _IsLableGapCustom4;
        private int _IsPreGap;
        private int _IsAmtGap;
        private int _IsBarBaseDot;
        /// <summary>
        /// Behind IsTagLablePrint and IsPrintItemMoreShow respectively. Both start false.
        /// </summary>
        private bool _IsTagLablePrint;
        private bool _IsPrintItemMoreShow;
        /// <summary>
        /// A string despite the Is prefix, so IsStockSetPrintNum returns text.
        /// </summary>
        private string _IsStockSetPrintNum;
        /// <summary>
        /// Text switches behind IsGQTomorrowHF and IsCreatedTimeOrder.
        /// </summary>
        private string _IsGQTomorrowHF;
        private string _iscreatedtimeorder;
        /// <summary>
        /// Text behind LabelNoClear. The property spells Label while this field spells lable.
        /// </summary>
        private string _lablenoclear;
        /// <summary>
        /// A string despite the Is prefix, so IsCloumnDisplay returns text.
        /// </summary>
        private string _IsCloumnDisplay;
        /// <summary>
        /// Text behind AIServerImgPath, stored as given with no check that the path exists.
        /// </summary>
        private string _aiserverimgpath;
        /// <summary>
        /// Text behind AIDiscern.
        /// </summary>
        private string _aidiscern;
        /// <summary>
        /// Text behind QuickMenuSelectStr. No parsing happens here.
        /// </summary>
        private string _QuickMenuSelectStr;
        /// <summary>
        /// These eight fields are public and are also wrapped by ShowRetailPrice,
        /// ShowPurchasePrice, UpdatePurchase, UpdateVendor, IsReturn, IsSettle, OpenColor and
        /// Rbnreckon. Writing either the field or the property changes the same value.
        /// </summary>
        public bool isShowRetailPrice;
        public bool isShowPurchasePrice;
        public bool isUpdatePurchase;
        public bool isUpdateVendor;
        public bool isReturn;
        public bool isSettle;
        public bool isOpenColor;
        public bool isRbnreckon;
        /// <summary>
        /// The column numbers for the plain slot and for Custom to Custom4 are six separate
        /// strings, each with its own property.
        /// </summary>
        private string _ColumnNumber;
        private string _ColumnNumberCustom;
        private string _ColumnNumberCustom1;
        private string _ColumnNumberCustom2;
        private string _ColumnNumberCustom3;
        private string _ColumnNumberCustom4;
        /// <summary>
        /// The clearance values follow the same six-slot pattern as the column numbers above.
        /// </summary>
        private string _ColumnClearance;
        private string _ColumnClearanceCustom;
        private string _ColumnClearanceCustom1;
        private string _ColumnClearanceCustom2;
        private string _ColumnClearanceCustom3;
        private string _ColumnClearanceCustom4;
        /// <summary>
        /// Behind IsOrder. It is false until assigned.
        /// </summary>
        private bool _isOrder;
        /// <summary>
        /// Text behind OpenRCNoGuding.
        /// </summary>
        private string _openrcnoguding;
        /// <summary>
        /// The bools from here to _WGShowZLNoClose each back one property and start false.
        /// </summary>
        private bool _isaiserver;
        private bool _iswgzlnoshowamt;
        private bool _iswgzlnoshowsalesno;
        private bool _IsWGShowZL;
        private bool _IsShowPayBackground;
        private bool _showAbnormal;
        private bool _WGShowZLNoClose;
        /// <summary>
        /// Printer brand values come in six independent slots: the plain one and Custom to Custom4.
        /// </summary>
        private string _PrinterBrand;
        private string _PrinterBrandCustom;
        private string _PrinterBrandCustom1;
        private string _PrinterBrandCustom2;
        private string _PrinterBrandCustom3;
        private string _PrinterBrandCustom4;
        /// <summary>
        /// Offsets are text in six slots that match the brand slots. A caller needs to parse them
        /// before using them as numbers.
        /// </summary>
        private string _PrintOffset;
        private string _PrintOffsetCustom;
        private string _PrintOffsetCustom1;
        private string _PrintOffsetCustom2;
        private string _PrintOffsetCustom3;
        private string _PrintOffsetCustom4;
        /// <summary>
        /// Behind IsPrintWD. It is false until assigned.
        /// </summary>
        private bool _IsPrintWD;
        /// <summary>
        /// Three text switches behind SalesPrintFour, SalesPrintFirstSelfNum and SalesPrintLingTou.
        /// </summary>
        private string _salesprintfour;
        private string _salesprintfirstselfnum;
        private string _salesprintlingtou;
        /// <summary>
        /// The bools from here to _isopenpayprintxp back the matching properties and start false.
        /// </summary>
        private bool _IsOutQty;
        private bool _IsPrintAllocating;
        private bool _IsMealNo;
        private bool _isinputmealno;
        private bool _ispytype;
        private bool _isopenpayprintxp;
        /// <summary>
        /// The meal-number settings are text. Nothing here checks that any of them is numeric or
        /// that the default lies within the maximum.
        /// </summary>
        private string _defaultmealno;
        private string _maxmealno;
        private string _prefixmealNo;
        private string _salesmaxmealno;
        /// <summary>
        /// Behind IsPrintReportLoss, IsPrintReportA4 and IsPrintOrderGoodsA4. All three start
        /// false.
        /// </summary>
        private bool _IsPrintReportLoss;
        private bool _IsPrintReportA4;
        private bool _IsPrintOrderGoodsA4;
        /// <summary>
        /// An int that reads 0 until assigned. Any int value is accepted.
        /// </summary>
        private int _IsPrintTypeAllocating;
        /// <summary>
        /// Behind IsPrintStockFlow. It is false until assigned.
        /// </summary>
        private bool _IsPrintStockFlow;
        /// <summary>
        /// An int that reads 0 until assigned, which is the first code listed in the
        /// IsPrintTypeStockFlow description.
        /// </summary>
        private int _IsPrintTypeStockFlow;
        /// <summary>
        /// Behind IsPrintAdvance. It is false until assigned.
        /// </summary>
        private bool _IsPrintAdvance;
        /// <summary>
        /// Text behind SortDB, stored as given.
        /// </summary>
        private string _sortdb;
        /// <summary>
        /// Behind IsPrintBlind. The separate _isPrintblinddetail further down backs
        /// IsPrintBlindDetail.
        /// </summary>
        private bool _IsPrintBlind;
        /// <summary>
        /// Behind HandDetailAddItemPrice and PriceUnequalMerge. Both start false.
        /// </summary>
        private bool _handdetailadditemprice;
        private bool _priceunequalmerge;
        /// <summary>
        /// Behind IsPrintDayEnd. The day-end ticket count is the separate text PrintDayEndNum.
        /// </summary>
        private bool _IsPrintDayEnd;
        private bool _isPrintblinddetail;
        /// <summary>
        /// The print method, IP, paper size and company name are all text. _Ipprint backs IpPrint.
        /// </summary>
        private string _printType;
        private string _Ipprint;
        private string _printPaperSize;
        private string _TxtPrintCompany;
        /// <summary>
        /// The text switches from here to _excludepycodeselect back restaurant and search settings.
        /// Of these, only _cateitemsearch also feeds a derived bool, CateItemIsSearch.
        /// </summary>
        private string _openitemcateshowtickcate;
        private string _closebaryunprice;
        private string _HandoverDetailCatePrint;
        private string _tablenumber;
        private string _openlocasalescpys;
        private string _tablesuspend;
        private string _countitemframe;
        private string _colsescodebvoice;
        private string _SalesDetailCateTatol;
        private string _returndetailprint;
        /// <summary>
        /// The quick-shop fields keep capitalised names and are read through CustTimeQuickShop,
        /// CustTimeQuickShopConfirm and CustTimeQuickShopQty.
        /// </summary>
        private string _CustTimeQuickShop;
        private string _CustTimeQuickShopConfirm;
        /// <summary>
        /// Switch and content text behind CustAddSalesman and CustAddSalesmanValue. The two are
        /// stored independently.
        /// </summary>
        private string _custaddsalesman;
        private string _custaddsalesmanvalue;
        private string _CustTimeQuickShopQty;
        private string _SalesDetailCateAmt;
        private string _cateitemsearch;
        private string _openitemcateshow;
        private string _submitadvertisingspace;
        private string _excludepycodeselect;
        /// <summary>
        /// Behind IsPrePackagingJoinShop. It is false until assigned.
        /// </summary>
        private bool _IsPrePackagingJoinShop;
        /// <summary>
        /// Text behind PFXiaoPiao.
        /// </summary>
        private string _pFXiaoPiao;
        /// <summary>
        /// Text switches behind SalesNeedlePrint and ElecPriceTag.
        /// </summary>
        private string _salesneedleprint;
        private string _elecPriceTag;
        /// <summary>
        /// Text behind PayOpenVoice. PlayTipVoice further down is a separate auto-property.
        /// </summary>
        private string _payopenvoice;
        /// <summary>
        /// The text fields from here to _checkaftercleartable back properties of matching names.
        /// </summary>
        private string _handafterbombbox;
        private string _handcouponactamt;
        private string _handendprinttotalamt;
        private string _handendprintturnover;
        private string _printitemcatetotal;
        private string _printitemyijicatetotal;
        private string _paydetailprintrb;
        private string _newsalesprint;
        private string _openonlinereturn;
        private string _rprintorderdreturnitem;
        private string _supkitprint;
        private string _printamtqrcode;
        private string _handopenadvancepayinfo;
        private string _checkaftercleartable;
        /// <summary>
        /// Text behind DisplayTicketName.
        /// </summary>
        private string _displayticketname;
        /// <summary>
        /// Text behind PrintBLXP.
        /// </summary>
        private string _printblxp;
        /// <summary>
        /// Text behind OpenBinaryPrint. _binaryvalue below backs BinaryValue.
        /// </summary>
        private string _openbinaryprint;
        private string _binaryvalue;
        /// <summary>
        /// Text switches behind DetailLeftPrint, NoShowItemName and ItemNameAfterPersonName.
        /// </summary>
        private string _detailleftprint;
        private string _noshowitemname;
        private string _itemnameafterpersonname;
        /// <summary>
        /// Text behind WeightPrintType.
        /// </summary>
        private string _weightprinttype;
        /// <summary>
        /// Text switches behind WMNoShowPrice and WMNoShowAmt.
        /// </summary>
        private string _wmnoshowprice;
        private string _wmnoshowamt;
        private string _salesnoshowszamt;
        /// <summary>
        /// Text behind WMPrintNum, a count kept as a string.
        /// </summary>
        private string _wmprintnum;
        private string _openwbkh;
        private string _wmnoselectprint;
        /// <summary>
        /// Text behind MdmPayPrintLabel.
        /// </summary>
        private string _mdmpayprintlabel;
        private string _opencancelordernoprint;
        private string _makeupprint;
        private string _timeitemvoiceremind;
        private string _opensalesprintitemqty;
        private string _aibarcodeprint;
        /// <summary>
        /// Text switches from here onward back the prepackaging and AI settings of matching names.
        /// </summary>
        private string _freshjoinshopweight;
        private string _payshowremarklist;
        private string _openmqbqprintvoice;
        private string _openhandovershopamt;
        private string _opensxprintprepackaging;
        private string _opencontinuityprintprepackaging;
        private string _freshitemjoinprintprepackaging;
        /// <summary>
        /// Text behind PrintPrepackagingJin and PrintPrepackagingK.
        /// </summary>
        private string _printprepackagingjin;
        private string _printprepackagingk;
        /// <summary>
        /// The AI switches from here to _aivideoselect are text. Their properties store and return
        /// them with no conversion.
        /// </summary>
        private string _openaiAutomaticstudy;
        private string _openaikeybord;
        private string _aiweightselectednoprint;
        private string _openweightsetcountitem;
        private string _openaivoice;
        private string _closeaistudy;
        private string _openasaivediotopmode;
        private string _openairegznoclear;
        private string _closetoporderitem;
        private string _opensaveaiuploadimg;
        /// <summary>
        /// Held as text, so no date parsing or validation happens here.
        /// </summary>
        private string _saveaiuploadimgstarttime;
        private string _regzjoinshop;
        private string _voicetype;
        private string _itemtype;
        /// <summary>
        /// Text behind AiRequestTime.
        /// </summary>
        private string _airequesttime;
        private string _aipifuvalue;
        private string _voicefirstlocation;
        private string _aireturnitemqty;
        private string _aivideoselect;
        private string _isshowvideo;
        /// <summary>
        /// Text behind IsOpenRememberMe. The account and password fields that follow keep the text
        /// assigned, with no transformation in this class.
        /// </summary>
        private string _isopenrememberme;
        private string _rememberuser;
        private string _rememberpwd;
        private string _aitriggertype;
        private string _aivoiceplaytype;
        /// <summary>
        /// Text behind WMVoicePlayNum. Any count needs parsing by the reader.
        /// </summary>
        private string _wmvoiceplaynum;
        /// <summary>
        /// Switch and value behind IsCJAIAction and CJAIActionValue, both text.
        /// </summary>
        private string _iscjaiaction;
        private string _cjaiactionvalue;
        /// <summary>
        /// Text behind VoiceSelectType and VoiceSex. VoiceSelectTypeName is a separate
        /// auto-property.
        /// </summary>
        private string _voiceselecttype;
        private string _voicesex;
        /// <summary>
        /// Text behind OpenChangeSystemTime.
        /// </summary>
        private string _openchangesystemtime;
        /// <summary>
        /// Text behind BillDay.
        /// </summary>
        private string _billday;
        private string _locasalescpys;
        private string _barCodepromotionprice;
        /// <summary>
        /// Text behind OpenItemListSelect.
        /// </summary>
        private string _openItemListSelect;
        /// <summary>
        /// Text behind AutomaticReceipt. AllowConfirmReceipt below has its own field.
        /// </summary>
        private string _automaticreceipt;
        private string _kgprice;
        private string _bqprintshowstock;
        private string _datenullnoprint;
        private string _automaticprintapppf;
        private string _websocketdownitem;
        private string _allowconfirmreceipt;
        private string _openzqnoprint;
        private string _hiddenmtphone;
        /// <summary>
        /// Text behind DataMigrationTime. It is not parsed as a date here.
        /// </summary>
        private string _datamigrationtime;
        /// <summary>
        /// Text behind AuthorizationMode.
        /// </summary>
        private string _authorizationmode;
        private string _printprice;
        private string _printdefaulttemplatelable;
        private string _printdefaultorder;
        private string _printdefaulttemplatetag;
        private string _yunbqprintinput;
        private string _automaticreceiptname;
        /// <summary>
        /// Each of the four tag label slots has a name, a width and a height field. The three are
        /// independent strings, so sizes are not checked against the label name.
        /// </summary>
        private string _taglabel1;
        private string _taglabelwidth1;
        private string _taglabelheight1;
        private string _taglabel2;
        private string _taglabelwidth2;
        private string _taglabelheight2;
        private string _taglabel3;
        private string _taglabelwidth3;
        private string _taglabelheight3;
        private string _taglabel4;
        private string _taglabelwidth4;
        private string _taglabelheight4;
        /// <summary>
        /// The item label fields follow the same name, width and height pattern for slot 1, the
        /// plain Custom slot and Custom1 to Custom4.
        /// </summary>
        private string _itemlabel1;
        private string _itemlabelwidth1;
        private string _itemlabelheight1;
        private string _itemlabelcustom;
        private string _itemlabelcustomwidth;
        /// <summary>
        /// Note the capital H. ItemLabelCustomHeight reads and writes this exact field.
        /// </summary>
        private string _itemlabelcustomHeight;
        private string _itemlabelcustom1;
        private string _itemlabelcustomwidth1;
        private string _itemlabelcustomheight1;
        private string _itemlabelcustom2;
        private string _itemlabelcustomwidth2;
        private string _itemlabelcustomheight2;
        private string _itemlabelcustom3;
        private string _itemlabelcustomwidth3;
        private string _itemlabelcustomheight3;
        private string _itemlabelcustom4;
        private string _itemlabelcustomwidth4;
        private string _itemlabelcustomheight4;
        /// <summary>
        /// Text behind YunScreenAdsTunOffType and YunScreenAdsTunOffLastDownDate. The date is not
        /// parsed here.
        /// </summary>
        private string _yunScreenadstunOfftype;
        private string _yunScreenadstunofflastdowndate;
        /// <summary>
        /// Default pick-up texts behind PickUpNumberContent and PickUpTimeContent.
        /// </summary>
        private string _pickupnumbercontent;
        private string _pickuptimecontent;
        /// <summary>
        /// Text behind AutomaticReceiptPhone, stored as given.
        /// </summary>
        private string _automaticreceiptphone;
        private string _automaticpeisongtype;
        private string _currentclassitem;
        private string _arbitrarilysearch;
        private string _opensearchzj;
        /// <summary>
        /// Text behind SuspendPrint. The auto-property SuspendPrintNum holds an int and is not
        /// derived from this text.
        /// </summary>
        private string _suspendprint;
        private string _namebeforshowitemcode;
        private string _supendprint80;
        private string _suspendprintout;
        /// <summary>
        /// Text behind FreeCode.
        /// </summary>
        private string _freecode;
        private string _openkeyboardsearch;
        private string _wmprinttype;
        private string _lsbottomimg;
        private string _imgFullscreen;
        /// <summary>
        /// The compression switch, sizes and precision are separate strings. Setting CloseCompress
        /// does not clear the size values.
        /// </summary>
        private string _closecompress;
        private string _compressheight;
        private string _compresswidth;
        /// <summary>
        /// Four coordinate strings, one per AI coordinate property. No format is enforced.
        /// </summary>
        private string _aionecoordinate;
        private string _aitwocoordinate;
        private string _aithreecoordinate;
        private string _aifourcoordinate;
        private string _compressjingdu;
        private string _closefupintitemimg;
        /// <summary>
        /// Printer names for the customer, stub and label copies. Two more for the PS variants
        /// follow.
        /// </summary>
        private string _wmprintcustomer;
        private string _wmprintstub;
        private string _wmprintlabel;
        private string _wmprintcustomerps;
        private string _wmprintstubps;
        /// <summary>
        /// Text behind PeiSongSelect.
        /// </summary>
        private string _peisongselect;
        /// <summary>
        /// The card-reader settings from here to _ICWriteDate are all text, port and baud rate
        /// included.
        /// </summary>
        private string _ICReadType;
        private string _ICEquipmentType;
        private string _ICSec;
        private string _ICSecPass;
        private string _ICPass;
        private string _ICPort;
        private string _isIcPass;
        private string _ICBaud;
        private string _ICWriteDate;
        /// <summary>
        /// The bools from here to _OpenGoodWeigh start false. ScreenCustHidden, ShowPayCode and
        /// OpenGoodWeigh have no doc description but work the same way.
        /// </summary>
        private bool _KjGsl;
        private bool _isPay;
        private bool _isHideOrder;
        private bool _screenCustHidden;
        private bool _showPayCode;
        private bool _OpenGoodWeigh;
        /// <summary>
        /// Text behind NSTerminalNo.
        /// </summary>
        private string _NSTerminalNo;
        private string _IsShowItems;
        private string _IsItemNameorselfNum;
        private string _custVoiceBroadcast;
        /// <summary>
        /// Text behind CustVoiceBroadcast.
        /// </summary>
        private bool _OpenCustCash;
        /// <summary>
        /// The face settings mix types: _FaceRecognition is text, _TwoFace and _CloseVIPFace are
        /// bools, and _FaceDivSelect is an int that reads 0 until set.
        /// </summary>
        private string _FaceRecognition;
        private bool _TwoFace;
        private bool _CloseVIPFace;
        private int _FaceDivSelect;
        /// <summary>
        /// Text behind OpenReprintSalesdoc.
        /// </summary>
        private string _OpenReprintSalesdoc;
        /// <summary>
        /// Text behind Transaction.
        /// </summary>
        private string _Transaction;
        /// <summary>
        /// The overlay switch, IP, port and type are all text. The port needs parsing before any
        /// numeric use.
        /// </summary>
        private string _OpenStrOverlay;
        private string _StrOverlayIp;
        private string _StrOverlayPort;
        private string _StrOverlayType;
        /// <summary>
        /// Text behind the lower-case property isAutoFillPrice.
        /// </summary>
        private string _isAutoFillPrice;
        private string _isOpenNewWholesalePrint;
        /// <summary>
        /// The text fields from here to _gridppPrintRowsCount back download, import and print
        /// settings of matching names.
        /// </summary>
        private string _downElecPrefixItem;
        private string _isModifyPriceItems;
        private string _barCodeDownloadOptions;
        private string _useofExistinventoryQty;
        private string _custRechargeTicketAnonym;
        private string _gridppPrintRowsCount;
        /// <summary>
        /// No underscore prefix. It is read and written through StrPayRemark.
        /// </summary>
        private string strpayremark;
        /// <summary>
        /// Four tip texts read through RechargeSmTip, BuyTimeCardSmTip, TimeCardCSmTip and
        /// BuyShopCardSmTip.
        /// </summary>
        private string _rechargeSmTip;
        private string _buyTimeCardSmTip;
        private string _timeCardCSmTip;
        private string _buyShopCardSmTip;
        /// <summary>
        /// Text behind HideShoppCartOrBtn.
        /// </summary>
        private string _hideShoppCartOrBtn;
        /// <summary>
        /// Text list behind StrNoCodeItems. _isOpenNoCodeItem is stored on its own, and nothing
        /// here ties the two together.
        /// </summary>
        private string _strNoCodeItems;
        private string _isOpenNoCodeItem;
        /// <summary>
        /// From here on many backing fields are public as well as wrapped by a property. Code may
        /// set them directly and skip the setter, so the setter is not the only way in.
        /// </summary>
        public string _inventoryComPort;
        public string _inventorychannelCode;
        public string _inventorySystemCode;
        /// <summary>
        /// The inventory switch as text. The port, channel and system code fields above it are also
        /// public text.
        /// </summary>
        public string _isOpenInventory;
        public string _conntinuousSweep;
        public string _isCloseTakeWeight;
        public string _isHideBtnList;
        /// <summary>
        /// Text behind DisorderSalesNo. The auto-property DisOrderPay further down is a separate
        /// value.
        /// </summary>
        public string _disorderSalesNo;
        public string _salesPrintPicking;
        public string _isOpenMainBtnVoice;
        public string _openSalesAmtNoCeiling;
        /// <summary>
        /// The fields from here to _barcodepricefontsize, including lengths, font sizes and
        /// spacings, are text. A reader converts them before any layout arithmetic.
        /// </summary>
        public string _cateFontLength;
        public string _secondScreenType;
        public string _shoppingCartFontSize;
        public string _barcodeitemrownum;
        public string _barcodeitemcolnum;
        public string _barcodeitemnamefontsize;
        public string _barcodepricefontsize;
        /// <summary>
        /// Text behind NotAllowMakeWeight. NoWeightTip is a separate auto-property.
        /// </summary>
        public string _notAllowMakeWeight;
        public string _settingsGridCell;
        public string _selectBarCodeIsAll;
        /// <summary>
        /// _AutoShowScreen and _AutoMode keep capitalised names. Their properties are
        /// AutoShowScreen and AutoMode.
        /// </summary>
        public string _AutoShowScreen;
        public string _AutoMode;
        public string _autoitemrow;
        public string _autoitemcloumn;
        /// <summary>
        /// Behind CustAddWrit and CustAddPhoneWrit.
        /// </summary>
        public string _custAddWrit;
        public string _custAddPhoneWrit;
        /// <summary>
        /// Behind IsOpenIntel, which capitalises the name differently.
        /// </summary>
        public string _Isopenintel;
        public string _IsLoginNoStartYY;
        /// <summary>
        /// Switch and value behind IsOpenNoAiStudy and NoAiStudyVal. The value is text.
        /// </summary>
        public string _isopennoaistudy;
        public string _noaistudyval;
        /// <summary>
        /// Text behind IntelIP, ImgNumber and AiSimilarity.
        /// </summary>
        public string _intelip;
        public string _imgnumber;
        public string _aisimilarity;
        public string _timesselectfilterbeverdue;
        /// <summary>
        /// The data-transfer settings from here to _isTransPublicData are all text.
        /// _isOpendataTransfer backs IsOpenDataTransfer.
        /// </summary>
        public string _isOpendataTransfer;
        /// <summary>
        /// Text behind PrintLabelStartLineNo, a line number kept as a string.
        /// </summary>
        public string _printlabelstartlineno;
        public string _isOperationdataTrans;
        public string _isOpenDataTransferTime;
        public string _isTransPublicData;
        public string _msIsShowUpdateQty;
        /// <summary>
        /// Text behind IsCopyItem and IsCopyItemName.
        /// </summary>
        public string _isCopyItem;
        public string _isCopyItemName;
        public string _localPrintStoreName;
        public string _secondShowCustAmt;
        public string _inventoryType;
        /// <summary>
        /// Text behind IsNoRechargeLargeGiveaway and IsOpenAutoHandover.
        /// </summary>
        public string _isNoRechargeLargeGiveaway;
        public string _isOpenAutoHandover;
        /// <summary>
        /// Three pre-label slots, unnumbered, 1 and 2, each with its own id, width and height
        /// field.
        /// </summary>
        public string _curSelectPreLabel;
        public string _preLabelWidth;
        public string _preLabelHeight;
        public string _curSelectPreLabel1;
        public string _preLabelWidth1;
        public string _preLabelHeight1;
        public string _curSelectPreLabel2;
        public string _preLabelWidth2;
        public string _preLabelHeight2;
        /// <summary>
        /// These three are private, unlike their neighbours, so only PrintCurSelectPreLabel,
        /// PrintCurSelectPreLabelTypeName and PrintCurSelectPreLabelRL can write them.
        /// </summary>
        private string _printCurSelectPreLabel;
        private string _printCurSelectPreLabelTypeName;
        private string _printCurSelectPreLabelRL;
        /// <summary>
        /// Public text behind PrintZhiLing.
        /// </summary>
        public string _printzhiling;
        /// <summary>
        /// Public text behind CustAddRecharge and ClosePayCustADTip.
        /// </summary>
        public string _custAddRecharge;
        public string _closePayCustADTip;
        /// <summary>
        /// Private, so SalesPrintShowBJZJ and PrintCancelOrder are the only writers of these two.
        /// </summary>
        private string _salesprintshowbjzj;
        private string _printCancelOrder;
        /// <summary>
        /// Public text behind DiscountList, SelectItemIsAdd, SelectItemIsAddNew and
        /// HideGridDisCount.
        /// </summary>
        public string _discountList;
        public string _selectItemIsAdd;
        public string _selectItemIsAddNew;
        public string _hideGridDisCount;
        /// <summary>
        /// Text behind FollowSalesMaiLing and LoginUpIndustry.
        /// </summary>
        public string _followSalesMaiLing;
        public string _loginUpIndustry;
        /// <summary>
        /// Behind IsOpenCustPayNoneedPwd, whose casing of need differs from this field.
        /// </summary>
        public string _isOpenCustPayNoNeedPwd;
        public string _isShowOpenMoney;
        public string _addReducePoint;
        /// <summary>
        /// Text behind PrintWeightFormatting.
        /// </summary>
        public string _printWeightFormatting;
        public string _ydPayOpenCash;
        public string _setShowFunction;
        /// <summary>
        /// Text list behind GrossWeightTypeList. No format is enforced here.
        /// </summary>
        public string _grossWeightTypeList;
        public string _custRechargeNoPay;
        /// <summary>
        /// Behind PrintSalesReport, whose spelling differs from this field's Salse.
        /// </summary>
        public string _printSalseReport;
        public string _prtCardBuyPrintHideCode;
        public string _showWxZfbPayCode;
        /// <summary>
        /// Behind ShowXJPayVoiceAmt, whose name adds Amt.
        /// </summary>
        public string _showXJPayVoice;
        /// <summary>
        /// Four compatible-mode texts, for general, tag, prepack and amount labels, each behind its
        /// own property.
        /// </summary>
        public string _labelCompatibleMode;
        public string _YKMYJRotate180;
        public string _tagLabelCompatibleMode;
        public string _prepackLabelCompatibleMode;
        public string _amtLabelCompatibleMode;
        /// <summary>
        /// Path text behind MainLogoFilePath, not checked for existence.
        /// </summary>
        public string _mainLogoFilePath;
        /// <summary>
        /// Switch and rule list behind IsOpenUpItemDownBarCode and UpItemDownBarCodeList.
        /// </summary>
        public string _isOpenUpItemDownBarCode;
        public string _upItemDownBarCodeList;
        public string _setCustomKeys;
        /// <summary>
        /// Of the three category-discount fields, only _noCateDisCountCoverage feeds a derived
        /// bool, CateDisCoverage.
        /// </summary>
        public string _openItemCateDisCount;
        public string _itemCateDisCountList;
        public string _noCateDisCountCoverage;
        /// <summary>
        /// Text behind CallMeal.
        /// </summary>
        public string _callmeal;
        public string _custreChargeactItemIsShowCode;
        public string _isOpenUpScreenMain;
        /// <summary>
        /// Text behind IsOpenAutoLogin and AutoLoginPassword, stored as given.
        /// </summary>
        public string _isOpenAutoLogin;
        public string _autoLoginPassword;
        public string _isClothingLoadMsMain;
        /// <summary>
        /// Starts at 0 until assigned. A 0 here is indistinguishable from an explicitly configured
        /// zero limit.
        /// </summary>
        public decimal _custRechargeUpperlimitPrice;
        /// <summary>
        /// Private again, so each of these is written only through its property.
        /// </summary>
        private string _downPrintItemLabelRuiLang;
        private string _itemLabelPrintCell;
        private string _printItemLabelJsonList;
        private string _androidOpenRepeatPrint;
        private string _volumeInputDevices;
        /// <summary>
        /// Public bool behind OpenSetDeductType. The type and value fields after it are text.
        /// </summary>
        public bool _openSetDeductType;
        public string _deductType;
        public string _deductValue;
        /// <summary>
        /// Public bool behind OpenOtherCustPay.
        /// </summary>
        public bool _openOtherCustPay;
        public string _WMPrintTypeDrive;
        /// <summary>
        /// Behind the lower-case properties closeTicket and ziDongUserTicket.
        /// </summary>
        public string _closeTicket;
        public string _ziDongUserTicket;
        /// <summary>
        /// Text behind IsOpenNoCodeItemIsWeight.
        /// </summary>
        public string _isOpenNoCodeItemIsWeight;

        /// <summary>
        /// 标签打印方式类型
        /// </summary>
        public int isNeedTagPrint { get; set; }
              /// <summary>
        /// 记住我
        /// </summary>
        public bool RememberMe { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string LoginAccount { get; set; }

        /// <summary>
        /// 最后一次备份时间
        /// </summary>
        public DateTime? LastBackupTime { get; set; }

        /// <summary>
        /// 数据库
        /// </summary>
        public string Database { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// 本机POSID机号
        /// </summary>
        public string Posid { get; set; }

        /// <summary>
        /// 销售小票打印机
        /// </summary>
        public string SalePrinter { get; set; }
        /// <summary>
        /// 销售单，订货单打印机
        /// </summary>
        public string OrderPrinter { get; set; }
        /// <summary>
        /// 订货出大单打印
        /// </summary>
        public string OrderChuDaPrinter { get; set; }
        /// <summary>
        /// 打印交接班打印机
        /// </summary>
        public string TagPrinter { get; set; }
        /// <summary>
        /// 平推、瓶签、均重标签
        /// </summary>
        public string LablePrinter { get; set; }
        /// <summary>
        /// 金钟罩标签
        /// </summary>
        public string JZGDLabel { get; set; }
        /// <summary>
        /// 预包标签宽高
        /// </summary>
        public string PreLabel { get; set; }
        /// <summary>
        /// 签字单小票打印机
        /// </summary>
        public string StylusOrA4Printer { get; set; }
        /// <summary>
        /// 是否签字打印 0不打印，1每天一次，2每次签字直接打印
        /// 检查系统是否需要自动签字打印
        /// </summary>
        public string PFPrintPaper { get; set; }

        /// <summary>
        /// Starts at 0 until the loader sets it.
        /// </summary>
        public int IsNeedPrint { get; set; }

        /// <summary>
        /// No doc description. It returns _isneedorderprint as text, which is null until its setter
        /// runs, and it is separate from the int auto-property IsNeedPrint above.
        /// </summary>
        public string IsNeedOrderPrint
        {
            get
            {
                return _isneedorderprint;
            }
            set
            {
                _isneedorderprint = value;
            }
        }

        /// <summary>
        /// No doc description. A plain text pass-through over _opennomessage.
        /// </summary>
        public string OpenNoMessage
        {
            get
            {
                return _opennomessage;
            }
            set
            {
                // Stores the value as given, including null and empty, with no trimming.
                _opennomessage = value;
            }
        }

        /// <summary>
        /// 最后一次下载时间
        /// </summary>
        public DateTime? DownloadTime { get; set; }

        /// <summary>
        /// 密码免登陆
        /// </summary>
        public bool PasswordFreeLogin
        {
            // Reads false until assigned.
            get { return _PasswordFreeLogin; }
            set { _PasswordFreeLogin = value; }
        }

        /// <summary>
        /// 称重数量
        /// </summary>
        public bool OpenDisplayWeight
        {
            // Reads false on a new instance.
            get { return _OpenDisplayWeight; }
            set { _OpenDisplayWeight = value; }
        }
        /// <summary>
        /// 非码称重
        /// </summary>
        public bool OpenDisplayNoCode
        {
            // Plain bool pass-through that starts false.
            get { return _OpenDisplayNoCode; }
            set { _OpenDisplayNoCode = value; }
        }

        /// <summary>
        /// 开启自动设置POS机号
        /// </summary>
        public bool OpenAutoPos
        {
            // Plain bool pass-through. Nothing here sets a POS number itself, and Posid is a
            // separate auto-property.
            get { return _openAutoPos; }
            set { _openAutoPos = value; }
        }

        /// <summary>
        /// 外设称重标志号
        /// </summary>
        public string MeasureFlagNo
        {
            get
            {
                // Null until assigned.
                return _measureFlagNo;
            }
            set
            {
                _measureFlagNo = value;
            }
        }
        /// <summary>
        /// 是否连接云端数据库
        /// </summary>
        public bool IsCloud
        {
            get
            {
                // Plain pass-through that is false until assigned.
                return _IsCloud;
            }
            set
            {
                _IsCloud = value;
            }
        }
        /// <summary>
        /// 销售单打印
        /// </summary>
        public string IsPrintItem
        {
            get
            {
                // Text, so "1", "0" or null come back exactly as stored.
                return _IsPrintItem;
            }
            set
            {
                _IsPrintItem = value;
            }
        }

        /// <summary>
        /// 前端标签打印方式
        /// </summary>
        public string IsPrintItemFZ
        {
            get
            {
                // Independent of IsPrintItem and IsPrintItemHP. Setting one leaves the others
                // alone.
                return _IsPrintItemFZ;
            }
            set
            {
                _IsPrintItemFZ = value;
            }

        }

        /// <summary>
        /// 后厨标打印方式
        /// </summary>
        public string IsPrintItemHP
        {
            get
            {
                // Text pass-through over _IsPrintItemHP.
                return _IsPrintItemHP;
            }
            set
            {
                _IsPrintItemHP = value;
            }
        }
        /// <summary>
        /// 收银机类型
        /// </summary>
        public string PosType
        {
            get
            {
                // Null until assigned.
                return _posType;
            }
            set
            {
                _posType = value;
            }
        }


        /// <summary>
        /// SOCKET服务端IP地址
        /// </summary>
        public string SocketServeIP { get; set; }
        /// <summary>
        /// SOCKET客户端IP地址
        /// </summary>
        public string SocketClientIP { get; set; }

        /// <summary>
        /// 是否开启SOCKET功能
        /// </summary>
        public bool IsSocket
        {
            get
            {
                // False until assigned. The socket IPs above are separate auto-properties and are
                // not checked here.
                return _IsSocket;
            }
            set { _IsSocket = value; }
        }

        /// <summary>
        /// 是否打印顾客充值时的小票
        /// </summary>
        public bool IsPrintRecharge
        {
            get
            {
                // False until assigned. The matching ticket count is the separate text
                // PrintRechargeNum.
                return _IsPrintRecharge;
            }
            set
            {
                _IsPrintRecharge = value;
            }
        }

        /// <summary>
        /// 是否打印会员次卡小票
        /// </summary>
        public bool CustTimesPrint { get; set; }

        /// <summary>
        /// 是否打印超期次卡参数
        /// </summary>
        public bool IsOverdueCustTimes { get; set; }

        /// <summary>
        /// 是否打印客户充值时的现金小票
        /// </summary>
        public bool IsPrintCustCash
        {
            // Plain bool pass-through that is false until assigned.
            get { return _IsPrintCustCash; }
            set { _IsPrintCustCash = value; }

        }

        /// <summary>
        /// 是否需要后台打印销售小票
        /// 否-前台打印
        /// 是-后台打印
        /// </summary>
        public bool IsServerSalesPrint
        {
            // False on a new instance, which is the first case listed in the description above.
            get { return _IsServerSalesPrint; }
            set { _IsServerSalesPrint = value; }
        }
        /// <summary>
        /// 是否打印购物卡小票
        /// </summary>
        public bool IsPrintShopCard
        {
            get
            {
                // False until assigned.
                return _IsPrintShopCard;
            }
            set { _IsPrintShopCard = value; }
        }

        /// <summary>
        /// 是否打印优惠券购买小票
        /// </summary>
        public bool IsPrintCouponBuy
        {
            // False until assigned. Its count is held in PrintCouponBuyNum.
            get { return _IsPrintCouponBuy; }
            set { _IsPrintCouponBuy = value; }
        }

        /// <summary>
        /// 是否打印退换商品小票
        /// </summary>
        public bool IsPrintExItem
        {
            // False until assigned. Its count is held in PrintExItemNum.
            get { return _IsPrintExItem; }
            set { _IsPrintExItem = value; }
        }
        /// <summary>
        /// 是否打印平推下架小票
        /// </summary>
        public bool IsPrintBlanking
        {
            // False until assigned. Its count is held in PrintBlankingNum.
            get { return _IsPrintBlanking; }
            set { _IsPrintBlanking = value; }
        }
        /// <summary>
        /// 是否显示小键盘功能，默认关闭
        /// </summary>
        public bool IsShowSearchKeyboard
        {
            // False on a new instance, which matches the default-off note in the description.
            get { return _IsShowSearchKeyboard; }
            set { _IsShowSearchKeyboard = value; }
        }

        //小票打印张数设置
        /// <summary>
        /// 充值小票打印张数
        /// </summary>
        public string PrintRechargeNum
        {
            get
            {
                // A count kept as text. Parse it before use, and expect null when nothing was
                // assigned.
                return _PrintRechargeNum;
            }
            set
            {
                _PrintRechargeNum = value;
            }
        }

        /// <summary>
        /// 交接班日结单的打印张数
        /// </summary>
        public string PrintDayEndNum
        {
            // Text count, null until set.
            get { return _PrintDayEndNum; }
            set { _PrintDayEndNum = value; }
        }

        /// <summary>
        /// 优惠卷购买小票
        /// </summary>
        public string PrintCouponBuyNum
        {
            // Text count behind _PrintCouponBuyNum.
            get { return _PrintCouponBuyNum; }
            set { _PrintCouponBuyNum = value; }
        }

        /// <summary>
        /// 退换商品小票
        /// </summary>
        public string PrintExItemNum
        {
            // Text count behind _PrintExItemNum.
            get { return _PrintExItemNum; }
            set { _PrintExItemNum = value; }
        }

        /// <summary>
        /// 充值小票打印张数
        /// </summary>
        public string PrintBlankingNum
        {
            // Stored in _PrintBlankingNum, separate from PrintRechargeNum even though the
            // descriptions match.
            get { return _PrintBlankingNum; }
            set { _PrintBlankingNum = value; }
        }

        /// <summary>
        /// 购买次卡打印张数
        /// </summary>
        public string PrintNumBuyTimes
        {
            // Auto-property with its own hidden storage, null until set.
            get; set;
        }
        /// <summary>
        /// 购买次卡打印张数
        /// </summary>
        public string PrintNumBuySaleTimes
        {
            // Separate from PrintNumBuyTimes. Both start null.
            get; set;
        }
        /// <summary>
        /// 是否 显示 会员折扣显示
        /// </summary>
        public string IsDiscountDisplay
        {
            get
            {
                // Returns text, so a caller decides what "1" or "0" mean.
                return _IsDiscountDisplay;
            }
            set
            {
                _IsDiscountDisplay = value;
            }
        }

        /// <summary>
        /// 是否打印销售小票
        /// </summary>
        public bool IsPrintSalesDetail
        {
            get
            {
                // Plain bool pass-through that is false until set.
                return _IsPrintSalesDetail;
            }
            set
            {
                _IsPrintSalesDetail = value;
            }
        }

        /// <summary>
        /// 打印取件单
        /// </summary>
        public bool IsPrintPickUpPart
        {
            get
            {
                // False until assigned.
                return _IsPrintPickUpPart;
            }
            set
            {
                _IsPrintPickUpPart = value;
            }
        }

        /// <summary>
        /// 打印金额时减掉赋值金额
        /// </summary>
        public bool IsPickUpPartRemark
        {
            get
            {
                // Plain bool pass-through that is false until assigned.
                return _IsPickUpPartRemark;
            }
            set
            {
                _IsPickUpPartRemark = value;
            }
        }

        /// <summary>
        /// 打印花卡测试小票
        /// </summary>
        public bool IsPrintHK
        {
            get
            {
                // Plain bool pass-through.
                return _IsPrintHK;
            }
            set
            {
                _IsPrintHK = value;
            }
        }

        /// <summary>
        /// 打印定制小票
        /// </summary>
        public bool IsPrintMaiLing
        {
            get
            {
                // Plain bool pass-through that is false until assigned.
                return _IsPrintMaiLing;
            }
            set
            {
                _IsPrintMaiLing = value;
            }
        }

        /// <summary>
        /// 是否将销售流水上传到云端
        /// </summary>
        public bool IsUploadSalesData
        {
            // False until assigned.
            get { return _IsUploadSalesData; }
            set { _IsUploadSalesData = value; }
        }

        /// <summary>
        /// 云端超时时间设置
        /// </summary>
        public long CloudTimeOut
        {
            // A long with default 0 until assigned. The unit is decided by whoever consumes it.
            get { return _CloudTimeOut; }
            // Accepts any long, zero and negative values included. No range check is made here.
            set { _CloudTimeOut = value; }
        }

        /// <summary>
        /// 网络状态
        /// </summary>
        public bool NetWorkState
        {
            // Plain bool pass-through. This class does not detect network state itself, so the
            // value is only what was last assigned.
            get { return _NetWorkState; }
            set { _NetWorkState = value; }
        }

        /// <summary>
        /// 下载数据时间控制
        /// </summary>
        public bool IsReceiveData { get; set; }

        /// <summary>
        /// 数据库数据更新时间
        /// </summary>
        public DateTime? DownloadNewTime { get; set; }

        /// <summary>
        /// 打印机价金签/价格标签
        /// </summary>
        public bool IsPriceOrTotal
        {
            // Plain bool pass-through that is false until assigned.
            get { return _isPriceOrTotal; }
            set { _isPriceOrTotal = value; }
        }

        /// <summary>
        /// 开启全部单价打印
        /// </summary>
        public bool IsAllElecIp { get; set; }

        /// <summary>
        /// 电子秤关闭数据更新
        /// </summary>
        public bool CloseWebSocketUpdateData { get; set; }

        /// <summary>
        /// 精准查询开关
        /// </summary>
        public string AccurateQuery { get; set; }

        /// <summary>
        /// 客户取消 总金额 数量时候提示语句
        /// </summary>
        public string AllowCancelAmtTips { get; set; }

        /// <summary>
        /// 自动或手动选择会员
        /// </summary>
        public bool AutomaticManualSelectCust { get; set; }

        /// <summary>
        /// 用于汇总到小类商品编码的项目
        /// </summary>
        public bool AmtRateQuery
        {
            // Plain bool pass-through.
            get { return _AmtRateQuery; }
            set { _AmtRateQuery = value; }
        }

        /// <summary>
        /// 是否链接钱箱门
        /// </summary>
        public bool IsLinkCashBox
        {
            // False until set.
            get { return isLinkCashBox; }
            set { isLinkCashBox = value; }
        }

        /// <summary>
        /// 钱箱链接类型
        /// </summary>
        public string LinkCashBoxType
        {
            // Text, stored as given.
            get { return linkCashBoxType; }
            set { linkCashBoxType = value; }
        }

        /// <summary>
        /// 钱箱链接说明
        /// </summary>
        public string LinkCashBoxInst
        {
            // Text, stored as given.
            get { return linkCashBoxInst; }
            set { linkCashBoxInst = value; }
        }

        /// <summary>
        /// 是否链接客屏
        /// </summary>
        public bool IsLinkCustScreen
        {
            // False until set.
            get { return isLinkCustScreen; }
            set { isLinkCustScreen = value; }
        }

        /// <summary>
        /// 客屏COM口号
        /// </summary>
        public string LinkCustScreenPort
        {
            // Port text, not parsed here.
            get { return linkCustScreenPort; }
            set { linkCustScreenPort = value; }
        }

        /// <summary>
        /// 客屏波特率
        /// </summary>
        public string LinkCustScreenBaudRate
        {
            // Baud-rate text. Parse it before numeric use.
            get { return linkCustScreenBaudRate; }
            set { linkCustScreenBaudRate = value; }
        }

        /// <summary>
        /// 是否合并销售项目
        /// </summary>
        public string MergeItem
        {
            // Auto-property read by both MergeSales and ItemMergePrint. Changing it changes both
            // derived results on their next read.
            get;
            set;
        }

        /// <summary>
        /// 合并方式
        /// </summary>
        public MergeType MergeSales
        {
            // Read-only with no setter, so the only way to change the result is to assign
            // MergeItem.
            get
            {
                // Starts at None, so null, empty or any text other than exactly "1" or "2" gives
                // no merging.
                MergeType mergeTYpe = MergeType.None;
                // Equals is an ordinal, case-sensitive match, so " 1" or "1 " fall back to None.
                if (!string.IsNullOrEmpty(this.MergeItem) && this.MergeItem.Equals("1")) mergeTYpe = MergeType.Interlace;
                // The two checks are exclusive because one string cannot equal both "1" and "2".
                // Their order does not matter.
                if (!string.IsNullOrEmpty(this.MergeItem) && this.MergeItem.Equals("2")) mergeTYpe = MergeType.All;
                // For example, MergeItem "2" fails the first check, matches the second and returns
                // All. "1" returns Interlace and "0" returns None.
                return mergeTYpe;
            }
        }

        /// <summary>
        /// 销售项目合并方式
        /// </summary>
        public string MergeItemType
        {
            // Separate text from MergeItem. It plays no part in MergeSales.
            get
            {
                return mergeitemtype;
            }
            set
            {
                mergeitemtype = value;
            }
        }

        /// <summary>
        /// 是否合并打印销售项目
        /// </summary>
        public string PrintMergeItem
        {
            // Auto-property that, among the members here, only ItemMergePrint reads.
            get;
            set;
        }
        /// <summary>
        /// 合并打印方式
        /// </summary>
        public bool ItemMergePrint
        {
            // Recomputed on every read from PrintMergeItem and MergeItem. Nothing is cached.
            get
            {
                // Merged printing only applies when sales lines are not already merged on screen.
                bool isPrintMergeItem = false;
                // True only when PrintMergeItem is "1" and MergeItem is exactly "0". A null or
                // empty MergeItem gives false, even though MergeSales treats that same value as
                // None. For example, PrintMergeItem "1" with MergeItem "0" gives true, but with
                // MergeItem "1" or null it gives false.
                if (!string.IsNullOrEmpty(this.PrintMergeItem) && this.PrintMergeItem.Equals("1") && !string.IsNullOrEmpty(this.MergeItem) && this.MergeItem.Equals("0")) isPrintMergeItem = true;
                return isPrintMergeItem;
            }
        }

        /// <summary>
        /// 显示单品优惠
        /// </summary>
        public string DisplayDiscount
        {
            // Auto-property read by IsDisplayDiscount. It is null until assigned.
            get;
            set;
        }
        /// <summary>
        /// 显示当前单品优惠信息
        /// </summary>
        public bool IsDisplayDiscount
        {
            get
            {
                bool isDisplayCurrentDiscount = false;
                // Only the exact text "1" enables this. Null, empty or "0" all mean off.
                if (!string.IsNullOrEmpty(this.DisplayDiscount) && this.DisplayDiscount.Equals("1")) isDisplayCurrentDiscount = true;
                // No cache is kept, so assigning DisplayDiscount later changes the next read. For
                // example "1" gives true and "true" gives false.
                return isDisplayCurrentDiscount;
            }
        }

        /// <summary>
        /// 屏幕键盘
        /// </summary>
        public bool KeyBoard
        {
            get
            {
                // Wraps isKeyBoard, which is false until set.
                return this.isKeyBoard;
            }
            set
            {
                this.isKeyBoard = value;
            }
        }


        /// <summary>
        /// 销售项目显示系统编码
        /// </summary>
        public bool ShowItemCode
        {
            get
            {
                // Wraps isShowItemCode, which is false until set.
                return this.isShowItemCode;
            }
            set
            {
                this.isShowItemCode = value;
            }
        }

        /// <summary>
        /// 显示自编码
        /// </summary>
        public bool ShowItemSelfNum
        {
            get
            {
                // Independent of ShowItemCode, so both can be true at once.
                return this.isShowItemSelfNum;
            }
            set
            {
                this.isShowItemSelfNum = value;
            }
        }

        /// <summary>
        /// 显示会员价格
        /// </summary>
        public bool ShowVipPrice
        {
            get
            {
                // Wraps isShowVipPrice, which is false until set.
                return this.isShowVipPrice;
            }
            set
            {
                this.isShowVipPrice = value;
            }
        }

        /// <summary>
        /// 皮肤设置
        /// </summary>
        public string SkinBD
        {
            get
            {
                // Returns the stored text, null until assigned.
                return this._skin;
            }
            set
            {
                this._skin = value;
            }
        }

        /// <summary>
        /// 表格颜色条
        /// </summary>
        public string GridColorStr
        {
            get
            {
                // Text. No colour parsing happens here.
                return this._gridcolorstr;
            }
            set
            {
                this._gridcolorstr = value;
            }
        }

        /// <summary>
        /// 云标签颜色
        /// </summary>
        public string YunLabelColorStr
        {
            get
            {
                // Text. No colour parsing happens here.
                return this._yunlabelcolorstr;
            }
            set
            {
                this._yunlabelcolorstr = value;
            }
        }

        /// <summary>
        /// 开启热敏打印快捷键设置
        /// </summary>
        public string HWSettingKeyStr
        {
            get
            {
                // Reads _hwsettingdeystr.
                return this._hwsettingdeystr;
            }
            set
            {
                this._hwsettingdeystr = value;
            }
        }

        /// <summary>
        /// 开启挂单快捷键设置
        /// </summary>
        public string SuspendKeyStr
        {
            get
            {
                // Key text stored as given.
                return this._suspendkeystr;
            }
            set
            {
                this._suspendkeystr = value;
            }
        }

        /// <summary>
        /// 启用餐饮挂单功能
        /// </summary>
        public string OpenCustomTableHand
        {
            get
            {
                // Text switch that the caller compares.
                return this._opencustomtablehand;
            }
            set
            {
                this._opencustomtablehand = value;
            }
        }

        /// <summary>
        /// 瓦工类型是否是编辑
        /// </summary>
        public string WMCustomEdit
        {
            get
            {
                // Text switch pass-through.
                return this._wmcustomedit;
            }
            set
            {
                this._wmcustomedit = value;
            }
        }

        /// <summary>
        ///热敏打印纸张高度(不知为何物，供参考)
        /// </summary>
        public string HWPageHeaderHeight
        {
            get
            {
                // Text. Parse it before using it as a size.
                return this._hwpageheaderheight;
            }
            set
            {
                this._hwpageheaderheight = value;
            }
        }

        /// <summary>
        ///热敏打印纸张头部边距
        /// </summary>
        public string HWTopMargin
        {
            get
            {
                // Margin text. Parse it before use; the four margins are independent fields.
                return this._hwtopmargin;
            }
            set
            {
                this._hwtopmargin = value;
            }
        }

        /// <summary>
        ///热敏打印纸张底部边距
        /// </summary>
        public string HWBottomMargin
        {
            get
            {
                // Bottom margin text, set independently of the top margin.
                return this._hwbottommargin;
            }
            set
            {
                this._hwbottommargin = value;
            }
        }

        /// <summary>
        ///热敏打印纸张左侧边距
        /// </summary>
        public string HWLeftMargin
        {
            get
            {
                // Left margin text, null until assigned.
                return this._hwleftmargin;
            }
            set
            {
                this._hwleftmargin = value;
            }
        }

        /// <summary>
        ///热敏打印纸张右侧边距
        /// </summary>
        public string HWRightMargin
        {
            get
            {
                // Right margin text, null until assigned.
                return this._hwrightmargin;
            }
            set
            {
                this._hwrightmargin = value;
            }
        }

        /// <summary>
        /// 进出货小票打印开关
        /// </summary>
        public bool IsPrintInComeOut
        {
            get
            {
                // False until set.
                return this._IsPrintInComeOut;
            }
            set
            {
                this._IsPrintInComeOut = value;
            }
        }


        /// <summary>
        /// No doc description. A bool pass-through over _IsWMCGD that reads false until assigned.
        /// </summary>
        public bool IsPrintWMCGD
        {
            get
            {
                return this._IsWMCGD;
            }

            set
            {
                this._IsWMCGD = value;
            }
        }


        /// <summary>
        /// 私有配送类型
        /// </summary>
        public string LogisticsType
        {
            get
            {
                // Text pass-through.
                return this._logisticstype;
            }
            set
            {
                this._logisticstype = value;
            }
        }

        /// <summary>
        /// 是否打印会员充值退款单打印
        /// </summary>
        public bool IsPrintRechargeReturn
        {
            get
            {
                // False until set.
                return this._IsPrintRechargeReturn;
            }
            set
            {
                this._IsPrintRechargeReturn = value;
            }
        }

        /// <summary>
        /// 销售单状态枚举
        /// </summary>
        public string SalesSatusEnum
        {
            // Plain string. No enum conversion happens despite the name.
            get { return this.salesSatusEnum; }
            set { this.salesSatusEnum = value; }
        }

        /// <summary>
        /// 翼码支付商户号码
        /// </summary>
        public string MPayCode
        {
            get
            {
                // Stored as given.
                return this.mPayCode;
            }

            set
            {
                this.mPayCode = value;
            }
        }

        /// <summary>
        /// 是否开启离线人脸
        /// </summary>
        public string ISOpenFace
        {
            get
            {
                // Text, not a bool, so callers compare the string.
                return this.iSOpenFace;
            }

            set
            {
                this.iSOpenFace = value;
            }
        }

        /// <summary>
        /// 自由输入会员查询方式
        /// </summary>
        public string ManualInputCust { get; set; }

        /// <summary>
        /// 自由输入BOOL
        /// </summary>
        public bool MInputCustFlag
        {
            get
            {
                // Defaults to true, so the feature stays enabled when the setting is missing.
                bool manualInputAllowed = true;
                // Null is replaced by "" before the compare, so a missing value cannot throw. Only
                // the exact text "0" turns the flag off.
                if ((this.ManualInputCust == null ? "" : this.ManualInputCust).Equals("0")) manualInputAllowed = false;
                // For example "1" or null returns true, and "0" returns false.
                return manualInputAllowed;
            }
        }

        /// <summary>
        /// 人脸通道
        /// </summary>
        public string FacePayChannl
        {
            // Text pass-through over facePayChannl.
            get { return this.facePayChannl; }
            set { this.facePayChannl = value; }
        }

        /// <summary>
        /// 是否收取线上零售订单
        /// </summary>
        public string ReceiveWMOrder
        {
            // Text pass-through over _receiveWmOrder.
            get { return this._receiveWmOrder; }
            set { this._receiveWmOrder = value; }
        }

        /// <summary>
        /// 外卖订单是否预拣货
        /// </summary>
        public string PrePicking
        {
            get
            {
                // Text pass-through.
                return this._PrePicking;
            }
            set
            {
                this._PrePicking = value;
            }
        }

        /// <summary>
        /// 批发连接
        /// </summary>
        public string WholesContent { get; set; }

        /// <summary>
        /// 商品标签驱动指令
        /// </summary>
        public int IsTagDriveInstructions
        {
            get
            {
                // Reads 0 until assigned. Each numbered variant 2 to 4 has its own field.
                return _IsTagDriveInstructions;
            }

            set
            {
                _IsTagDriveInstructions = value;
            }
        }
        /// <summary>
        /// 商品标签驱动指令2
        /// </summary>
        public int IsTagDriveInstructions2
        {
            get
            {
                // Separate from IsTagDriveInstructions, with its own 0 default.
                return _IsTagDriveInstructions2;
            }

            set
            {
                _IsTagDriveInstructions2 = value;
            }
        }
        /// <summary>
        /// 商品标签驱动指令3
        /// </summary>
        public int IsTagDriveInstructions3
        {
            get
            {
                // Separate field, 0 until assigned.
                return _IsTagDriveInstructions3;
            }

            set
            {
                _IsTagDriveInstructions3 = value;
            }
        }
        /// <summary>
        /// 商品标签驱动指令4
        /// </summary>
        public int IsTagDriveInstructions4
        {
            get
            {
                // Separate field, 0 until assigned.
                return _IsTagDriveInstructions4;
            }

            set
            {
                _IsTagDriveInstructions4 = value;
            }
        }
        /// <summary>
        /// 瓶签驱动指令
        /// </summary>
        public int IsLableDriveInstructions
        {
            get
            {
                // Reads 0 until assigned.
                return _IsLableDriveInstructions;
            }

            set
            {
                _IsLableDriveInstructions = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机1驱动指令
        /// </summary>
        public int IsLableDriveInstructionsCustom
        {
            get
            {
                // The unnumbered Custom slot is its own field, distinct from Custom1.
                return _IsLableDriveInstructionsCustom;
            }

            set
            {
                _IsLableDriveInstructionsCustom = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机1驱动指令
        /// </summary>
        public int IsLableDriveInstructionsCustom1
        {
            get
            {
                // Separate field from the unnumbered Custom slot, though both share one
                // description.
                return _IsLableDriveInstructionsCustom1;
            }

            set
            {
                _IsLableDriveInstructionsCustom1 = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机2驱动指令
        /// </summary>
        public int IsLableDriveInstructionsCustom2
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableDriveInstructionsCustom2;
            }

            set
            {
                _IsLableDriveInstructionsCustom2 = value;
            }
        }
        /// <summary>
        /// 自定义标签打印机3驱动指令
        /// </summary>
        public int IsLableDriveInstructionsCustom3
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableDriveInstructionsCustom3;
            }

            set
            {
                _IsLableDriveInstructionsCustom3 = value;
            }
        }
        /// <summary>
        /// 自定义标签打印机4驱动指令
        /// </summary>
        public int IsLableDriveInstructionsCustom4
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableDriveInstructionsCustom4;
            }

            set
            {
                _IsLableDriveInstructionsCustom4 = value;
            }
        }

        /// <summary>
        /// 预包标签驱动指令
        /// </summary>
        public int IsPrePackageDriveInstructions
        {
            get
            {
                // Reads 0 until assigned.
                return _IsPrePackageDriveInstructions;
            }

            set
            {
                _IsPrePackageDriveInstructions = value;
            }
        }

        /// <summary>
        /// 金额标签驱动指令
        /// </summary>
        public int IsAmtDriveInstructions
        {
            get
            {
                // Reads 0 until assigned.
                return _IsAmtDriveInstructions;
            }

            set
            {
                _IsAmtDriveInstructions = value;
            }
        }

        /// <summary>
        /// 商品标签合页纸间距
        /// </summary>
        public int IsTagGap
        {
            get
            {
                // Tag gap that is 0 until set.
                return _IsTagGap;
            }

            set
            {
                _IsTagGap = value;
            }
        }
        /// <summary>
        /// 商品标签合页纸间距2
        /// </summary>
        public int IsTagGap2
        {
            get
            {
                // Second tag gap, independent of the first.
                return _IsTagGap2;
            }

            set
            {
                _IsTagGap2 = value;
            }
        }
        /// <summary>
        /// 商品标签合页纸间距3
        /// </summary>
        public int IsTagGap3
        {
            get
            {
                // Third tag gap, 0 until set.
                return _IsTagGap3;
            }

            set
            {
                _IsTagGap3 = value;
            }
        }
        /// <summary>
        /// 商品标签合页纸间距4
        /// </summary>
        public int IsTagGap4
        {
            get
            {
                // Fourth tag gap, 0 until set.
                return _IsTagGap4;
            }

            set
            {
                _IsTagGap4 = value;
            }
        }

        /// <summary>
        /// 瓶签合页纸间距
        /// </summary>
        public int IsLableGap
        {
            get
            {
                // Label gap that is 0 until set.
                return _IsLableGap;
            }

            set
            {
                _IsLableGap = value;
            }
        }

        /// <summary>
        /// 自定义合页纸间距
        /// </summary>
        public int IsLableGapCustom
        {
            get
            {
                // Unnumbered custom gap, separate from Custom1.
                return _IsLableGapCustom;
            }

            set
            {
                _IsLableGapCustom = value;
            }
        }

        /// <summary>
        /// 自定义合页纸间距
        /// </summary>
        public int IsLableGapCustom1
        {
            get
            {
                // Shares its description with IsLableGapCustom but has a separate field.
                return _IsLableGapCustom1;
            }

            set
            {
                _IsLableGapCustom1 = value;
            }
        }
        /// <summary>
        /// 自定义合页纸间距
        /// </summary>
        public int IsLableGapCustom2
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableGapCustom2;
            }

            set
            {
                _IsLableGapCustom2 = value;
            }
        }
        /// <summary>
        /// 自定义合页纸间距
        /// </summary>
        public int IsLableGapCustom3
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableGapCustom3;
            }

            set
            {
                _IsLableGapCustom3 = value;
            }
        }
        /// <summary>
        /// 自定义合页纸间距
        /// </summary>
        public int IsLableGapCustom4
        {
            get
            {
                // Independent int, 0 until set.
                return _IsLableGapCustom4;
            }

            set
            {
                _IsLableGapCustom4 = value;
            }
        }

        /// <summary>
        /// 预包合页纸间距
        /// </summary>
        public int IsPreGap
        {
            get
            {
                // Reads 0 until set.
                return _IsPreGap;
            }

            set
            {
                _IsPreGap = value;
            }
        }
        /// <summary>
        /// 金额间距
        /// </summary>
        public int IsAmtGap
        {
            get
            {
                // Reads 0 until set.
                return _IsAmtGap;
            }

            set
            {
                _IsAmtGap = value;
            }
        }

        /// <summary>
        /// 基础热敏缩进
        /// </summary>
        public int IsBarBaseDot
        {
            get
            {
                // Reads 0 until set. No bounds are applied.
                return _IsBarBaseDot;
            }

            set
            {
                _IsBarBaseDot = value;
            }
        }


        /// <summary>
        /// 微标签每个商品是否重复红色和蓝色标签
        /// </summary>
        public bool IsTagLablePrint
        {
            get
            {
                // False until set.
                return _IsTagLablePrint;
            }

            set
            {
                _IsTagLablePrint = value;
            }
        }

        /// <summary>
        /// 同商品在次卡模式下根据货号合并
        /// </summary>
        public bool IsPrintItemMoreShow
        {
            get
            {
                // False until set.
                return _IsPrintItemMoreShow;
            }

            set
            {
                _IsPrintItemMoreShow = value;
            }
        }

        /// <summary>
        /// 库存盘点中是否设置打印张数
        /// </summary>
        public string IsStockSetPrintNum
        {
            get
            {
                // Text despite the Is prefix.
                return _IsStockSetPrintNum;
            }

            set
            {
                _IsStockSetPrintNum = value;
            }
        }

        /// <summary>
        /// 盘点退而是否前推
        /// </summary>
        public string IsGQTomorrowHF
        {
            get
            {
                // Text pass-through.
                return _IsGQTomorrowHF;
            }

            set
            {
                _IsGQTomorrowHF = value;
            }
        }

        /// <summary>
        /// 点餐用 点这日期后的订单时才归拣被人取消
        /// </summary>
        public string IsCreatedTimeOrder
        {
            get
            {
                // Text. It is not parsed as a date here.
                return _iscreatedtimeorder;
            }

            set
            {
                _iscreatedtimeorder = value;
            }
        }

        /// <summary>
        /// 取单号是否清零
        /// </summary>
        public string LabelNoClear
        {
            get
            {
                // Reads _lablenoclear.
                return _lablenoclear;
            }

            set
            {
                _lablenoclear = value;
            }
        }

        /// <summary>
        /// 是否高清照片
        /// </summary>
        public string IsCloumnDisplay
        {
            get
            {
                // Text despite the Is prefix.
                return _IsCloumnDisplay;
            }

            set
            {
                _IsCloumnDisplay = value;
            }
        }


        /// <summary>
        /// ai 单品照片位置
        /// </summary>
        public string AIServerImgPath
        {
            get
            {
                // Path text, not checked.
                return _aiserverimgpath;
            }

            set
            {
                _aiserverimgpath = value;
            }
        }

        /// <summary>
        /// AI识别
        /// </summary>
        public string AIDiscern
        {
            get
            {
                // Text pass-through.
                return _aidiscern;
            }

            set
            {
                _aidiscern = value;
            }
        }


        /// <summary>
        /// AI识别
        /// </summary>
        public string QuickMenuSelectStr
        {
            get
            {
                // Shares its description with AIDiscern but has its own field.
                return _QuickMenuSelectStr;
            }

            set
            {
                _QuickMenuSelectStr = value;
            }
        }

        /// <summary>
        /// 显示零售价
        /// </summary>
        public bool ShowRetailPrice
        {
            get
            {
                // False until either this setter or a direct write to the field assigns it.
                return isShowRetailPrice;
            }
            set
            {
                isShowRetailPrice = value;
            }
        }

        /// <summary>
        /// 显示进价
        /// </summary>
        public bool ShowPurchasePrice
        {
            get
            {
                // False until assigned.
                return isShowPurchasePrice;
            }
            set
            {
                isShowPurchasePrice = value;
            }
        }


        /// <summary>
        /// 进价更新
        /// </summary>
        public bool UpdatePurchase
        {
            get
            {
                // False until assigned.
                return isUpdatePurchase;
            }
            set
            {
                isUpdatePurchase = value;
            }
        }

        /// <summary>
        /// 供应商更新
        /// </summary>
        public bool UpdateVendor
        {
            get
            {
                // False until assigned.
                return isUpdateVendor;
            }
            set
            {
                isUpdateVendor = value;
            }
        }
        /// <summary>
        /// 开启退货功能
        /// </summary>
        public bool IsReturn
        {
            get
            {
                // False until assigned.
                return isReturn;
            }
            set
            {
                isReturn = value;
            }
        }

        /// <summary>
        /// 是否能结算
        /// </summary>
        public bool IsSettle
        {
            get
            {
                // False until assigned.
                return isSettle;
            }
            set
            {
                isSettle = value;
            }
        }
        /// <summary>
        /// 开启颜色
        /// </summary>
        public bool OpenColor
        {
            get
            {
                // False until assigned.
                return isOpenColor;
            }
            set
            {
                isOpenColor = value;
            }
        }

        /// <summary>
        /// 称重抹零是否开启
        /// </summary>
        public bool Rbnreckon
        {
            get
            {
                // False until assigned.
                return isRbnreckon;
            }
            set
            {
                isRbnreckon = value;
            }
        }

        /// <summary>
        /// 标签打印机号码
        /// </summary>
        public string ColumnNumber
        {
            get
            {
                // Text, null until assigned.
                return _ColumnNumber;
            }
            set
            {
                _ColumnNumber = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机号码
        /// </summary>
        public string ColumnNumberCustom
        {
            get
            {
                // Unnumbered custom slot, separate from Custom1.
                return _ColumnNumberCustom;
            }
            set
            {
                _ColumnNumberCustom = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机号码
        /// </summary>
        public string ColumnNumberCustom1
        {
            get
            {
                // Independent text slot.
                return _ColumnNumberCustom1;
            }
            set
            {
                _ColumnNumberCustom1 = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机号码
        /// </summary>
        public string ColumnNumberCustom2
        {
            get
            {
                // Independent text slot.
                return _ColumnNumberCustom2;
            }
            set
            {
                _ColumnNumberCustom2 = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机号码
        /// </summary>
        public string ColumnNumberCustom3
        {
            get
            {
                // Independent text slot.
                return _ColumnNumberCustom3;
            }
            set
            {
                _ColumnNumberCustom3 = value;
            }
        }

        /// <summary>
        /// 自定义标签打印机号码
        /// </summary>
        public string ColumnNumberCustom4
        {
            get
            {
                // Independent text slot.
                return _ColumnNumberCustom4;
            }
            set
            {
                _ColumnNumberCustom4 = value;
            }
        }

        /// <summary>
        /// 瓶签打印机号码
        /// </summary>
        public string ColumnClearance
        {
            get
            {
                // Text, null until assigned.
                return _ColumnClearance;
            }
            set
            {
                _ColumnClearance = value;
            }
        }


        /// <summary>
        /// 自定义瓶签打印机号码
        /// </summary>
        public string ColumnClearanceCustom
        {
            get
            {
                // Unnumbered custom clearance, separate from Custom1.
                return _ColumnClearanceCustom;
            }
            set
            {
                _ColumnClearanceCustom = value;
            }
        }


        /// <summary>
        /// 自定义瓶签打印机号码
        /// </summary>
        public string ColumnClearanceCustom1
        {
            get
            {
                // Independent text slot.
                return _ColumnClearanceCustom1;
            }
            set
            {
                _ColumnClearanceCustom1 = value;
            }
        }

        /// <summary>
        /// 自定义瓶签打印机号码
        /// </summary>
        public string ColumnClearanceCustom2
        {
            get
            {
                // Independent text slot.
                return _ColumnClearanceCustom2;
            }
            set
            {
                _ColumnClearanceCustom2 = value;
            }
        }
        /// <summary>
        /// 自定义瓶签打印机号码
        /// </summary>
        public string ColumnClearanceCustom3
        {
            get
            {
                // Independent text slot.
                return _ColumnClearanceCustom3;
            }
            set
            {
                _ColumnClearanceCustom3 = value;
            }
        }
        /// <summary>
        /// 自定义瓶签打印机号码
        /// </summary>
        public string ColumnClearanceCustom4
        {
            get
            {
                // Independent text slot.
                return _ColumnClearanceCustom4;
            }
            set
            {
                _ColumnClearanceCustom4 = value;
            }
        }


        /// <summary>
        /// 商品标签打印机宽度
        /// </summary>
        public string TagPrintCols4
        {
            // Auto-property. The four Cols and four Rows values each keep their own storage.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机宽度
        /// </summary>
        public string TagPrintCols1
        {
            // Width text, null until set.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机宽度
        /// </summary>
        public string TagPrintCols2
        {
            // Width text, null until set.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机宽度
        /// </summary>
        public string TagPrintCols3
        {
            // Width text, null until set.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机高度
        /// </summary>
        public string TagPrintRows4
        {
            // Height text, independent of TagPrintCols4.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机高度
        /// </summary>
        public string TagPrintRows1
        {
            // Height text, null until set.
            get; set;
        }


        /// <summary>
        /// 商品标签打印机高度
        /// </summary>
        public string TagPrintRows2
        {
            // Height text, null until set.
            get; set;
        }

        /// <summary>
        /// 商品标签打印机高度
        /// </summary>
        public string TagPrintRows3
        {
            // Height text, null until set.
            get; set;
        }

        /// <summary>
        /// 是否判断订单称重
        /// </summary>
        public bool IsOrder
        {
            get
            {
                // False until set.
                return _isOrder;
            }
            set
            {
                _isOrder = value;
            }
        }

        /// <summary>
        /// 充值小票单号是否按照规则生成
        /// </summary>
        public string OpenRCNoGuding
        {
            get
            {
                // Text pass-through.
                return _openrcnoguding;
            }
            set
            {
                _openrcnoguding = value;
            }
        }

        /// <summary>
        /// 系统使用智能ai识别
        /// </summary>
        public bool IsAiServer
        {
            get
            {
                // False until set.
                return this._isaiserver;
            }
            set
            {
                this._isaiserver = value;
            }
        }


        /// <summary>
        /// 瓦工现金单是否显示金额
        /// </summary>
        public bool IsWGZLNoShowAmt
        {
            get
            {
                // False until set.
                return _iswgzlnoshowamt;
            }

            set
            {
                _iswgzlnoshowamt = value;
            }
        }



        /// <summary>
        /// 瓦工现金单是否显示单号
        /// </summary>
        public bool IsWGZLNoShowSalesNo
        {
            get
            {
                // False until set.
                return _iswgzlnoshowsalesno;
            }

            set
            {
                _iswgzlnoshowsalesno = value;
            }
        }


        /// <summary>
        /// 瓦工是否显示找零
        /// </summary>
        public bool IsWGShowZL
        {
            get
            {
                // False until set.
                return _IsWGShowZL;
            }

            set
            {
                _IsWGShowZL = value;
            }
        }
        /// <summary>
        /// 是否显示支付页面详情背景色
        /// </summary>
        public bool IsShowPayBackground
        {
            get
            {
                // False until set.
                return _IsShowPayBackground;
            }

            set
            {
                _IsShowPayBackground = value;
            }
        }

        /// <summary>
        /// 瓦工是否显示找零
        /// </summary>
        public bool ShowAbnormal
        {
            get
            {
                // False until set, separate from IsWGShowZL though both share a description.
                return _showAbnormal;
            }

            set
            {
                _showAbnormal = value;
            }
        }

        /// <summary>
        /// 瓦工是否自动不关闭
        /// </summary>
        public bool WGShowZLNoClose
        {
            get
            {
                // False until set.
                return _WGShowZLNoClose;
            }

            set
            {
                _WGShowZLNoClose = value;
            }
        }

        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrand
        {
            get
            {
                // Text, null until set.
                return _PrinterBrand;
            }

            set
            {
                _PrinterBrand = value;
            }
        }

        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrandCustom
        {
            get
            {
                // Unnumbered custom slot, separate from Custom1.
                return _PrinterBrandCustom;
            }

            set
            {
                _PrinterBrandCustom = value;
            }
        }

        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrandCustom1
        {
            get
            {
                // Independent text slot.
                return _PrinterBrandCustom1;
            }

            set
            {
                _PrinterBrandCustom1 = value;
            }
        }

        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrandCustom2
        {
            get
            {
                // Independent text slot.
                return _PrinterBrandCustom2;
            }

            set
            {
                _PrinterBrandCustom2 = value;
            }
        }
        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrandCustom3
        {
            get
            {
                // Independent text slot.
                return _PrinterBrandCustom3;
            }

            set
            {
                _PrinterBrandCustom3 = value;
            }
        }
        /// <summary>
        /// 开启热敏连接的打印机号码
        /// </summary>
        public string PrinterBrandCustom4
        {
            get
            {
                // Independent text slot.
                return _PrinterBrandCustom4;
            }

            set
            {
                _PrinterBrandCustom4 = value;
            }
        }





        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffset
        {
            get
            {
                // Offset text. Parse it before numeric use.
                return _PrintOffset;
            }

            set
            {
                _PrintOffset = value;
            }
        }

        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffsetCustom
        {
            get
            {
                // Unnumbered custom offset, separate from Custom1.
                return _PrintOffsetCustom;
            }

            set
            {
                _PrintOffsetCustom = value;
            }
        }

        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffsetCustom1
        {
            get
            {
                // Independent text slot.
                return _PrintOffsetCustom1;
            }

            set
            {
                _PrintOffsetCustom1 = value;
            }
        }


        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffsetCustom2
        {
            get
            {
                // Independent text slot.
                return _PrintOffsetCustom2;
            }

            set
            {
                _PrintOffsetCustom2 = value;
            }
        }

        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffsetCustom3
        {
            get
            {
                // Independent text slot.
                return _PrintOffsetCustom3;
            }

            set
            {
                _PrintOffsetCustom3 = value;
            }
        }

        /// <summary>
        /// 热敏自定义页面偏移值
        /// </summary>
        public string PrintOffsetCustom4
        {
            get
            {
                // Independent text slot.
                return _PrintOffsetCustom4;
            }

            set
            {
                _PrintOffsetCustom4 = value;
            }
        }



        /// <summary>
        /// 开启挂单温度打印
        /// </summary>
        public bool IsPrintWD
        {
            get
            {
                // False until set.
                return _IsPrintWD;
            }

            set
            {
                _IsPrintWD = value;
            }
        }

        /// <summary>
        /// 开启自动加载会员价
        /// </summary>
        public string SalesPrintFour
        {
            get
            {
                // Text pass-through.
                return _salesprintfour;
            }

            set
            {
                _salesprintfour = value;
            }
        }

        /// <summary>
        /// 打印自编码
        /// </summary>
        public string SalesPrintFirstSelfNum
        {
            get
            {
                // Text pass-through.
                return _salesprintfirstselfnum;
            }

            set
            {
                _salesprintfirstselfnum = value;
            }
        }

        /// <summary>
        /// 打印零头
        /// </summary>
        public string SalesPrintLingTou
        {
            get
            {
                // Text pass-through.
                return _salesprintlingtou;
            }

            set
            {
                _salesprintlingtou = value;
            }
        }

        /// <summary>
        /// 打印款数金额
        /// </summary>
        public string SalesPrintQtyPrice { get; set; }

        /// <summary>
        /// 扫码出数
        /// </summary>
        public bool IsOutQty
        {
            get
            {
                // False until set.
                return _IsOutQty;
            }

            set
            {
                _IsOutQty = value;
            }
        }

        /// <summary>
        /// 打印发配单
        /// </summary>
        public bool IsPrintAllocating
        {
            get
            {
                // False until set.
                return _IsPrintAllocating;
            }

            set
            {
                _IsPrintAllocating = value;
            }
        }
        /// <summary>
        /// 发配单模式
        /// </summary>
        public bool IsMealNo
        {
            get
            {
                // False until set.
                return _IsMealNo;
            }

            set
            {
                _IsMealNo = value;
            }
        }

        /// <summary>
        /// 不需要输入取餐号
        /// </summary>
        public bool IsInputMealNo
        {
            get
            {
                // False until set.
                return _isinputmealno;
            }

            set
            {
                _isinputmealno = value;
            }
        }

        /// <summary>
        /// 展示备注信息(PY)
        /// </summary>
        public bool IsPYType
        {
            get
            {
                // False until set.
                return _ispytype;
            }

            set
            {
                _ispytype = value;
            }
        }

        /// <summary>
        /// 定制小票打开小票
        /// </summary>
        public bool IsOpenPayPrintXP
        {
            get
            {
                // False until set.
                return _isopenpayprintxp;
            }

            set
            {
                _isopenpayprintxp = value;
            }
        }

        /// <summary>
        /// 显示的默认取餐号
        /// </summary>
        public string DefaultMealNo
        {
            get
            {
                // Text, with no range check against MaxMealNo.
                return _defaultmealno;
            }

            set
            {
                _defaultmealno = value;
            }
        }
        /// <summary>
        /// 设置结算取餐号最大值
        /// </summary>
        public string MaxMealNo
        {
            get
            {
                // Text, not parsed here.
                return _maxmealno;
            }

            set
            {
                _maxmealno = value;
            }
        }

        /// <summary>
        /// 取餐号前缀
        /// </summary>
        public string PrefixMealNo
        {
            get
            {
                // Prefix text, stored as given.
                return _prefixmealNo;
            }

            set
            {
                _prefixmealNo = value;
            }
        }

        /// <summary>
        /// 程序内部产生取餐号最大值
        /// </summary>
        public string SalesMaxMealNo
        {
            get
            {
                // Text, independent of MaxMealNo.
                return _salesmaxmealno;
            }

            set
            {
                _salesmaxmealno = value;
            }
        }
        /// <summary>
        /// 打印报损
        /// </summary>
        public bool IsPrintReportLoss
        {
            get
            {
                // False until set.
                return _IsPrintReportLoss;
            }

            set
            {
                _IsPrintReportLoss = value;
            }
        }

        /// <summary>
        /// 打印报损单A4
        /// </summary>
        public bool IsPrintReportA4
        {
            get
            {
                // False until set.
                return _IsPrintReportA4;
            }

            set
            {
                _IsPrintReportA4 = value;
            }
        }

        /// <summary>
        /// 打印订货单A4
        /// </summary>
        public bool IsPrintOrderGoodsA4
        {
            get
            {
                // False until set.
                return _IsPrintOrderGoodsA4;
            }

            set
            {
                _IsPrintOrderGoodsA4 = value;
            }
        }

        /// <summary>
        /// 打印发配单样式(1-A4单据 2-热敏小票)
        /// </summary>
        public int IsPrintTypeAllocating
        {
            get
            {
                // Reads 0 until set, and any int is accepted.
                return _IsPrintTypeAllocating;
            }

            set
            {
                _IsPrintTypeAllocating = value;
            }
        }

        /// <summary>
        /// 是否打印物流送货单
        /// </summary>
        public bool IsPrintStockFlow
        {
            get
            {
                // False until set.
                return _IsPrintStockFlow;
            }

            set
            {
                _IsPrintStockFlow = value;
            }
        }

        /// <summary>
        /// 打印物流送货单样式(0-A4单据 1-热敏小票)
        /// </summary>
        public int IsPrintTypeStockFlow
        {
            get
            {
                // Any int is accepted, and 0 is the value on a new instance.
                return _IsPrintTypeStockFlow;
            }

            set
            {
                _IsPrintTypeStockFlow = value;
            }
        }

        /// <summary>
        /// 预拣货/订单打印
        /// </summary>
        public bool IsPrintAdvance
        {
            get
            {
                // False until set.
                return _IsPrintAdvance;
            }

            set
            {
                _IsPrintAdvance = value;
            }
        }

        /// <summary>
        /// 明细查询条件
        /// </summary>
        public string SortDB
        {
            get
            {
                // Text pass-through.
                return _sortdb;
            }

            set
            {
                _sortdb = value;
            }
        }


        /// <summary>
        /// 打印下架单
        /// </summary>
        public bool IsPrintBlind
        {
            get
            {
                // False until set.
                return _IsPrintBlind;
            }

            set
            {
                _IsPrintBlind = value;
            }
        }

        /// <summary>
        /// 交易明细可手工补录商品
        /// </summary>
        public bool HandDetailAddItemPrice
        {
            get
            {
                // False until set.
                return _handdetailadditemprice;
            }

            set
            {
                _handdetailadditemprice = value;
            }
        }

        /// <summary>
        /// 合并商品金额不一致强制作废
        /// </summary>
        public bool PriceUnequalMerge
        {
            get
            {
                // False until set.
                return _priceunequalmerge;
            }

            set
            {
                _priceunequalmerge = value;
            }
        }

        ///<summary>
        /// 小票是否自动打印日结单
        /// </summary>
        public bool IsPrintDayEnd
        {
            get
            {
                // False until set.
                return _IsPrintDayEnd;
            }

            set
            {
                _IsPrintDayEnd = value;
            }
        }

        /// <summary>
        /// 打印下架单明细
        /// </summary>
        public bool IsPrintBlindDetail
        {
            get
            {
                // False until set.
                return this._isPrintblinddetail;
            }

            set
            {
                this._isPrintblinddetail = value;
            }
        }

        /// <summary>
        /// 打印方式
        /// </summary>
        public string PrintType
        {
            get
            {
                // Text, null until set.
                return _printType;
            }

            set
            {
                _printType = value;
            }
        }



        /// <summary>
        /// 打印IP
        /// </summary>
        public string IpPrint
        {
            get
            {
                // IP as text, not validated.
                return _Ipprint;
            }

            set
            {
                _Ipprint = value;
            }
        }

        /// <summary>
        /// 标签打印机纸张尺寸
        /// </summary>
        public string PrintPaperSize
        {
            get
            {
                // Size text, not parsed.
                return _printPaperSize;
            }

            set
            {
                _printPaperSize = value;
            }
        }

        /// <summary>
        /// 小票的店铺名称
        /// </summary>
        public string TxtPrintCompany
        {
            get
            {
                // Text, stored as given.
                return _TxtPrintCompany;
            }

            set
            {
                _TxtPrintCompany = value;
            }
        }

        /// <summary>
        /// 餐饮收银是否显示小计
        /// </summary>
        public string DisPlayItemCateAll { get; set; }

        /// <summary>
        /// 是否开启按品类分类打印小票，餐饮
        /// </summary>
        public string OpenItemCateShowTickCate
        {
            get
            {
                // Text switch pass-through.
                return this._openitemcateshowtickcate;
            }
            set
            {
                this._openitemcateshowtickcate = value;
            }
        }

        /// <summary>
        /// 关闭条码中的云价
        /// </summary>
        public string CloseBarYunPrice
        {
            get
            {
                // Text switch pass-through.
                return this._closebaryunprice;
            }
            set
            {
                this._closebaryunprice = value;
            }
        }

        /// <summary>
        /// 是否开启交接班详细品类打印，餐饮
        /// </summary>
        public string HandoverDetailCatePrint
        {
            get
            {
                // Text switch pass-through.
                return this._HandoverDetailCatePrint;
            }
            set
            {
                this._HandoverDetailCatePrint = value;
            }
        }

        /// <summary>
        /// 是否开启桌台管理，餐饮
        /// </summary>
        public string TableNumber
        {
            get
            {
                // Text switch pass-through.
                return this._tablenumber;
            }
            set
            {
                this._tablenumber = value;
            }
        }

        /// <summary>
        /// 开启挂单查看功能
        /// </summary>
        public string SuspendQuery { get; set; }

        /// <summary>
        /// 开启任意商品组合
        /// </summary>
        public string OpenLocaSalesCpys
        {
            get
            {
                // Text switch, separate from LocaSalesCpys.
                return this._openlocasalescpys;
            }
            set
            {
                this._openlocasalescpys = value;
            }
        }

        /// <summary>
        /// 是否开启餐饮头部显示挂起单数，餐饮
        /// </summary>
        public string TableSuspend
        {
            get
            {
                // Text switch pass-through.
                return this._tablesuspend;
            }
            set
            {
                this._tablesuspend = value;
            }
        }

        /// <summary>
        /// 冲销数量提示
        /// </summary>
        public string CountItemFrame
        {
            get
            {
                // Text switch pass-through.
                return this._countitemframe;
            }
            set
            {
                this._countitemframe = value;
            }
        }

        /// <summary>
        /// 关闭商品明细扫码提示
        /// </summary>
        public string CloseScodeBVoice
        {
            get
            {
                // Reads _colsescodebvoice.
                return this._colsescodebvoice;
            }
            set
            {
                this._colsescodebvoice = value;
            }
        }

        /// <summary>
        /// 交班小票普通品类小计
        /// </summary>
        public string SalesDetailCateTatol
        {
            get
            {
                // Text switch pass-through.
                return this._SalesDetailCateTatol;
            }
            set
            {
                this._SalesDetailCateTatol = value;
            }
        }

        /// <summary>
        /// 开启交班小票退换商品明细打印
        /// </summary>
        public string ReturnDetailPrint
        {
            get
            {
                // Text switch pass-through.
                return this._returndetailprint;
            }
            set
            {
                this._returndetailprint = value;
            }
        }

        /// <summary>
        /// 简易版开启会员匹配 SIMPLE_OPEN_CUSTMATCH
        /// </summary>
        public string CustTimeQuickShop
        {
            // Text pass-through over a capitalised field.
            get { return _CustTimeQuickShop; }
            set { _CustTimeQuickShop = value; }
        }

        /// <summary>
        /// 简易版开启次卡二次确认 SIMPLE_OPEN_BUYTIMES
        /// </summary>
        public string CustTimeQuickShopConfirm
        {
            // Text pass-through.
            get { return _CustTimeQuickShopConfirm; }
            set { _CustTimeQuickShopConfirm = value; }
        }

        /// <summary>
        /// 手输会员后提示增加导购
        /// </summary> 
        public string CustAddSalesman
        {
            // Text, independent of CustAddSalesmanValue.
            get { return _custaddsalesman; }
            set { _custaddsalesman = value; }
        }

        /// <summary>
        /// 手输会员后提示增加导购内容
        /// </summary>
        public string CustAddSalesmanValue
        {
            // Text, stored as given.
            get { return _custaddsalesmanvalue; }
            set { _custaddsalesmanvalue = value; }
        }

        /// <summary>
        /// 简易版次卡开启数量
        /// </summary>
        public string CustTimeQuickShopQty
        {
            // Count kept as text.
            get { return _CustTimeQuickShopQty; }
            set { _CustTimeQuickShopQty = value; }
        }

        /// <summary>
        /// 交接班汇总显示金额台
        /// </summary>
        public string SalesDetailCateAmt
        {
            get
            {
                // Text switch pass-through.
                return this._SalesDetailCateAmt;
            }
            set
            {
                this._SalesDetailCateAmt = value;
            }
        }

        /// <summary>
        /// 品类商品条码自动搜索
        /// </summary>
        public string CateItemSearch
        {
            get
            {
                // This getter is what CateItemIsSearch reads.
                return this._cateitemsearch;
            }
            set
            {
                this._cateitemsearch = value;
            }
        }

        /// <summary>
        /// 餐饮开启头部固定品类显示
        /// </summary>
        public string OpenItemCateShow
        {
            get
            {
                // Text switch pass-through.
                return this._openitemcateshow;
            }
            set
            {
                this._openitemcateshow = value;
            }
        }
        /// <summary>
        /// 开启餐饮头部固定品类搜索栏
        /// </summary>
        public bool CateItemIsSearch
        {

            // Read-only and recomputed on each read.
            get
            {
                // Off unless CateItemSearch is exactly "1". Null and empty are treated as off.
                bool openCateItemSearch = false;
                // Reads through the CateItemSearch property, so it sees the value its setter
                // stored. For example "1" gives true, and "0" or null gives false.
                if (!string.IsNullOrEmpty(this.CateItemSearch) && this.CateItemSearch.Equals("1")) openCateItemSearch = true;
                return openCateItemSearch;
            }
        }

        /// <summary>
        /// 开启出货扫码上墙广告
        /// </summary>
        public string SubmitAdvertisingSpace
        {
            get
            {
                // Text switch pass-through.
                return this._submitadvertisingspace;
            }
            set
            {
                this._submitadvertisingspace = value;
            }
        }

        /// <summary>
        /// 排除搜索拼音简要码
        /// </summary>
        public string ExcludePYCodeSelect
        {
            get
            {
                // Text switch pass-through.
                return this._excludepycodeselect;
            }
            set
            {
                this._excludepycodeselect = value;
            }
        }

        /// <summary>
        /// 选中SKU条码使用准确查询
        /// </summary>
        public string SkuItemAccurate { get; set; }

        /// <summary>
        /// 选中一般条码使用准确查询
        /// </summary>
        public string GeneralAccurate { get; set; }

        /// <summary>
        /// 预包装商品加入购物车
        /// </summary>
        public bool IsPrePackagingJoinShop
        {
            get
            {
                // False until set.
                return _IsPrePackagingJoinShop;
            }
            set { _IsPrePackagingJoinShop = value; }
        }

        /// <summary>
        /// 开启餐饮商品暂存
        /// </summary>
        public string PFXiaoPiao
        {
            get
            {
                // Text switch pass-through.
                return this._pFXiaoPiao;
            }
            set
            {
                this._pFXiaoPiao = value;
            }
        }


        /// <summary>
        /// 餐饮开启销售小票打印
        /// </summary>
        public string SalesNeedlePrint
        {
            get
            {
                // Text switch pass-through.
                return this._salesneedleprint;
            }
            set
            {
                this._salesneedleprint = value;
            }
        }

        /// <summary>
        /// 开启电子秤是否打印单价标签
        /// </summary>
        public string ElecPriceTag
        {
            get
            {
                // Text switch pass-through.
                return this._elecPriceTag;
            }
            set
            {
                this._elecPriceTag = value;
            }
        }

        /// <summary>
        /// 是否可以删除销售项目
        /// </summary>
        public string DelSalesItem { get; set; }
        /// <summary>
        /// 是否可以删除销售项目
        /// </summary>
        public bool IsDelSalesItem
        {
            // Read-only and recomputed from DelSalesItem on each read.
            get
            {
                bool delSalesItem = false;
                // string.Compare with ignoreCase true. Since "1" has no letter case, only the text
                // "1" itself passes, and null or empty give false.
                if (!string.IsNullOrEmpty(this.DelSalesItem) && string.Compare(DelSalesItem, "1", true) == 0) delSalesItem = true;   //删除销售项目
                // For example DelSalesItem "1" returns true, while "0", "true" or null return
                // false.
                return delSalesItem;
            }
        }

        /// <summary>
        /// 开启非码取价
        /// </summary>
        public string UseUnPrice { get; set; }
        /// <summary>
        /// 是否开启非码取价
        /// </summary>
        public bool IsUseUnPrice
        {
            // Read-only and recomputed from UseUnPrice on each read.
            get
            {
                bool useUnPrice = false;
                // Same rule as IsDelSalesItem: only "1" enables it, and everything else including
                // null is off.
                if (!string.IsNullOrEmpty(this.UseUnPrice) && string.Compare(UseUnPrice, "1", true) == 0) useUnPrice = true;
                // For example UseUnPrice "1" returns true and "0" returns false.
                return useUnPrice;
            }
        }

        /// <summary>
        /// 开启电子秤同步更新秤上商品价格
        /// </summary>
        public string SyncPrice { get; set; }
        /// <summary>
        /// 是否开启电子秤同步更新秤上商品价格
        /// </summary>
        public bool IsSyncPrice
        {
            // Read-only and recomputed from SyncPrice on each read.
            get
            {
                bool useSyncPrice = false;
                // Only "1" enables price syncing to the scale. A missing setting leaves it off.
                if (!string.IsNullOrEmpty(this.SyncPrice) && string.Compare(SyncPrice, "1", true) == 0) useSyncPrice = true;
                // For example SyncPrice "1" returns true, while "2" or "" return false.
                return useSyncPrice;
            }
        }

        /// <summary>
        /// 是否开启防止电子秤累计
        /// </summary>
        public string RestartElecAccum { get; set; }
        /// <summary>
        /// 是否开启防止电子秤累计
        /// </summary>
        public bool IsRestartElecAccum
        {
            // Read-only and recomputed from RestartElecAccum.
            get
            {
                bool restartElecAccum = false;
                // Only "1" enables this. Null and empty leave it off.
                if (!string.IsNullOrEmpty(this.RestartElecAccum) && string.Compare(RestartElecAccum, "1", true) == 0) restartElecAccum = true;
                // For example "1" returns true and null returns false.
                return restartElecAccum;
            }
        }

        /// <summary>
        /// 是否开启销售项目显示单位
        /// </summary>
        public string DisPlayUnit { get; set; }

        /// <summary>
        /// 是否开启光标停留
        /// </summary>
        public string CursorStay { get; set; }
        /// <summary>
        /// 开启光标停留
        /// </summary>
        public bool IsCursorStay
        {
            // Read-only and recomputed from CursorStay.
            get
            {
                bool cursorStay = false;
                // Only "1" enables cursor staying. Other values and null are off.
                if (!string.IsNullOrEmpty(this.CursorStay) && string.Compare(CursorStay, "1", true) == 0) cursorStay = true;
                // For example "1" returns true and "yes" returns false.
                return cursorStay;
            }
        }

        /// <summary>
        /// 是否查询计划号
        /// </summary>
        public string PlanNoQuery { get; set; }
        /// <summary>
        /// 是否查询计划号
        /// </summary>
        public bool PlanNoFlag
        {
            get
            {
                // The default here is true, unlike most switches in this class. The query stays on
                // when the setting is missing.
                bool planflag = true;
                // Only a case-insensitive match of "0" turns it off. Null, empty or any other text
                // leaves it on.
                if (!string.IsNullOrEmpty(this.PlanNoQuery) && string.Compare(PlanNoQuery, "0", true) == 0) planflag = false;
                // For example PlanNoQuery "0" returns false, while "1", "" or null all return
                // true.
                return planflag;
            }
        }
        /// <summary>
        /// 开启开机语音
        /// </summary>
        public string PayOpenVoice
        {
            get
            {
                // Text switch pass-through, separate from PlayTipVoice.
                return this._payopenvoice;
            }
            set
            {
                this._payopenvoice = value;
            }
        }

        /// <summary>
        /// 定制开启开机语音
        /// </summary>
        public string PlayTipVoice { get; set; }

        /// <summary>
        /// 是否开启自动使用优惠券
        /// </summary>
        public string AutoCoupon { get; set; }
        /// <summary>
        /// 开启优惠最大值提示语音
        /// </summary>
        public string CouponTip { get; set; }

        /// <summary>
        /// 餐饮开启买单后轰趴箱
        /// </summary>
        public string HandAfterBombBox
        {
            get
            {
                // Text switch pass-through.
                return this._handafterbombbox;
            }
            set
            {
                this._handafterbombbox = value;
            }
        }

        /// <summary>
        /// 餐饮手工优惠包含单品优惠
        /// </summary>
        public string HandCouponActAmt
        {
            get
            {
                // Text switch pass-through.
                return this._handcouponactamt;
            }
            set
            {
                this._handcouponactamt = value;
            }
        }

        /// <summary>
        /// 餐饮结算打印小票金额
        /// </summary>
        public string HandEndPrintTotalAmt
        {
            get
            {
                // Text switch pass-through.
                return this._handendprinttotalamt;
            }
            set
            {
                this._handendprinttotalamt = value;
            }
        }

        /// <summary>
        /// 餐饮结算打印小票的营业额和净收银
        /// </summary>
        public string HandEndPrintTurnOver
        {
            get
            {
                // Text switch pass-through.
                return this._handendprintturnover;
            }
            set
            {
                this._handendprintturnover = value;
            }
        }

        /// <summary>
        /// 开启交班小票按品类打印总金额
        /// </summary>
        public string PrintItemCateTotal
        {
            get
            {
                // Text switch pass-through.
                return this._printitemcatetotal;
            }
            set
            {
                this._printitemcatetotal = value;
            }
        }

        /// <summary>
        /// 品类对应区域品类合计小票
        /// </summary>
        public string PrintItemYiJiCateTotal
        {
            get
            {
                // Text switch pass-through.
                return this._printitemyijicatetotal;
            }
            set
            {
                this._printitemyijicatetotal = value;
            }
        }

        /// <summary>
        /// 打印二维码，查看详情
        /// </summary>
        public string PayDetailPrintRB
        {
            get
            {
                // Text switch pass-through.
                return this._paydetailprintrb;
            }
            set
            {
                this._paydetailprintrb = value;
            }
        }

        /// <summary>
        /// 定制打印小票
        /// </summary>
        public string NewSalesPrint
        {
            get
            {
                // Text switch pass-through.
                return this._newsalesprint;
            }
            set
            {
                this._newsalesprint = value;
            }
        }

        /// <summary>
        /// 开启线上退换货
        /// </summary>
        public string OpenOnlineReturn
        {
            get
            {
                // Text switch pass-through.
                return this._openonlinereturn;
            }
            set
            {
                this._openonlinereturn = value;
            }
        }

        /// <summary>
        /// 去掉标题上详细
        /// </summary>
        public string RPrintOrderDReturnItem
        {
            get
            {
                // Text switch pass-through.
                return this._rprintorderdreturnitem;
            }
            set
            {
                this._rprintorderdreturnitem = value;
            }
        }

        /// <summary>
        /// 销售小票打印组合商品
        /// </summary>
        public string SupKitPrint
        {
            get
            {
                // Text switch pass-through.
                return this._supkitprint;
            }
            set
            {
                this._supkitprint = value;
            }
        }

        /// <summary>
        /// 小票打印二维码,顾客端二维码查询功能开启,简易版开启打印详情
        /// </summary>   
        public string PrintAmtQRCode
        {
            get
            {
                // Reading always yields "0" no matter what was assigned. The assigned value goes
                // only into _printamtqrcode, which this getter does not read.
                return "0";
            }
            set
            {
                this._printamtqrcode = value;
            }
        }

        /// <summary>
        /// 是否需要打印预付金信息
        /// </summary>
        public string HandOpenAdvancePayInfo
        {
            get
            {
                // Text switch pass-through.
                return this._handopenadvancepayinfo;
            }
            set
            {
                this._handopenadvancepayinfo = value;
            }
        }

        /// <summary>
        /// 清台时会员检验
        /// </summary>
        public string CheckAfterClearTable
        {
            // Text switch pass-through.
            get { return this._checkaftercleartable; }
            set { this._checkaftercleartable = value; }
        }

        /// <summary>
        /// 拆机用：部分菜品显示小票名
        /// </summary>
        public string DisplayTicketName
        {
            // Text switch pass-through.
            get { return this._displayticketname; }
            set { this._displayticketname = value; }
        }

        /// <summary>
        /// 显示消息标题
        /// </summary>
        public string PrintBLXP
        {
            // Text switch pass-through.
            get { return this._printblxp; }
            set { this._printblxp = value; }
        }


        /// <summary>
        /// 开户稳定版本不推送成功打印电子秤绑定数据
        /// </summary>
        public string OpenBinaryPrint
        {
            // Text switch, separate from BinaryValue.
            get { return this._openbinaryprint; }
            set { this._openbinaryprint = value; }
        }

        /// <summary>
        /// 手动输入电子秤条码非码取商品信息
        /// </summary>
        public string BinaryValue
        {
            // Text pass-through.
            get { return this._binaryvalue; }
            set { this._binaryvalue = value; }
        }

        /// <summary>
        /// 左侧小票格式化
        /// </summary>
        public string DetailLeftPrint
        {
            // Text switch pass-through.
            get { return this._detailleftprint; }
            set { this._detailleftprint = value; }
        }

        /// <summary>
        /// 始终不显示商品名称
        /// </summary>
        public string NoShowItemName
        {
            // Text switch pass-through.
            get { return this._noshowitemname; }
            set { this._noshowitemname = value; }
        }

        /// <summary>
        /// 号码后面显示商品名
        /// </summary>
        public string ItemNameAfterPersonName
        {
            // Text switch pass-through.
            get { return this._itemnameafterpersonname; }
            set { this._itemnameafterpersonname = value; }
        }

        /// <summary>
        /// 商品名显示 商品称重 商品金额
        /// </summary>
        public string WeightPrintType
        {
            // Text pass-through.
            get { return this._weightprinttype; }
            set { this._weightprinttype = value; }
        }

        /// <summary>
        /// 瓦工单打印隐藏单价和数量
        /// </summary>
        public string WMNoShowPrice
        {
            // Text, independent of WMNoShowAmt.
            get { return this._wmnoshowprice; }
            set { this._wmnoshowprice = value; }
        }

        /// <summary>
        /// 瓦工单打印 隐藏金额数和联系电话
        /// </summary>
        public string WMNoShowAmt
        {
            // Text switch pass-through.
            get { return this._wmnoshowamt; }
            set { this._wmnoshowamt = value; }
        }

        /// <summary>
        /// 销售给小票不显示折扣，折让，赠品
        /// </summary>
        public string SalesNoShowSZAmt
        {
            // Text switch pass-through.
            get { return this._salesnoshowszamt; }
            set { this._salesnoshowszamt = value; }
        }

        /// <summary>
        /// 瓦工单打印张数
        /// </summary>
        public string WMPrintNum
        {
            // Count kept as text.
            get { return this._wmprintnum; }
            set { this._wmprintnum = value; }
        }

        /// <summary>
        /// 瓦工单后面键盘打印为科益类
        /// </summary>
        public string OpenWBKH
        {
            // Text switch pass-through.
            get { return this._openwbkh; }
            set { this._openwbkh = value; }
        }

        /// <summary>
        /// 是否开启瓦工部分订单需要打印标签
        /// </summary>
        public string WmNoSelectPrint
        {
            // Text switch pass-through.
            get { return this._wmnoselectprint; }
            set { this._wmnoselectprint = value; }
        }

        /// <summary>
        /// 翼码的支付二维码是否单独打印标签
        /// </summary>
        public string MdmPayPrintLabel
        {
            // Text switch pass-through.
            get{ return this._mdmpayprintlabel;}
            set{ this._mdmpayprintlabel = value;}
        }

        /// <summary>
        /// 瓦工订单结算打印区分订单类型
        /// </summary>
        public string OpenCancelOrderNoPrint
        {
            // Text switch pass-through.
            get{ return this._opencancelordernoprint;}
            set{ this._opencancelordernoprint = value;}
        }

       /// <summary>
       /// 瓦工订单小票按商品品类排序
       /// </summary>
        public string MakeupPrint
        {
            // Text switch pass-through.
            get{ return this._makeupprint;}
            set{ this._makeupprint = value;}
        }

       /// <summary>
       /// 商品时间段类型开启语音提示
       /// </summary>
        public string TimeItemVoiceRemind
        {
            // Text switch pass-through.
            get{ return this._timeitemvoiceremind;}
            set{ this._timeitemvoiceremind = value;}
        }

        /// <summary>
        /// 销售单小票按商品品类排序
        /// </summary>  
        public string OpenSalesPrintItemQty
        {
            // Text switch pass-through.
            get{ return this._opensalesprintitemqty;}
            set{ this._opensalesprintitemqty = value;}
        }

        /// <summary>
        /// 开启AI系统预包装商品打印条码
        /// </summary>
        public string AiBarCodePrint
        {
            // Text switch pass-through.
            get{ return this._aibarcodeprint;}
            set{ this._aibarcodeprint = value;}
        }

        /// <summary>
        /// 进入购物车重新输入重量预包装商品
        /// </summary>
        public string FreshJoinShopWeight
        {
            // Text switch pass-through.
            get{ return this._freshjoinshopweight;}
            set{ this._freshjoinshopweight = value;}
        }

        /// <summary>
        /// 支付页面可用支付方式展示备注
        /// </summary>
        public string PayShowRemarkList
        {
            // Text switch pass-through.
            get{ return this._payshowremarklist;}
            set{ this._payshowremarklist = value;}
        }

        /// <summary>
        /// 是否开启小票语音提示
        /// </summary>
        public string OpenMqBQPrintVoice
        {
            // Text switch pass-through.
            get{ return this._openmqbqprintvoice;}
            set{ this._openmqbqprintvoice = value;}
        }

        /// <summary>
        /// 交接时，判断金额+备用金吻合
        /// </summary>
        public string OpenHandoverShopAmt
        {
            // Text switch pass-through.
            get{ return this._openhandovershopamt;}
            set{ this._openhandovershopamt = value;}
        }


        /// <summary>
        /// 打印预包装小票，,发起退换货
        /// </summary>
        public string OpenSxPrintPrepackaging
        {
            // Text switch pass-through.
            get{ return this._opensxprintprepackaging;}
            set{ this._opensxprintprepackaging = value;}
        }

        /// <summary>
        /// 是否开启预包装连续打印
        /// </summary>
        public string OpenContinuityPrintPrepackaging
        {
            // Text switch pass-through.
            get{ return this._opencontinuityprintprepackaging;}
            set{ this._opencontinuityprintprepackaging = value;}
        }


        /// <summary>
        /// 新鲜加进购物车预包装商品打印
        /// </summary>
        public string FreshItemJoinPrintPrepackaging
        {
            // Text switch pass-through.
            get{ return this._freshitemjoinprintprepackaging;}
            set{ this._freshitemjoinprintprepackaging = value;}
        }

        /// <summary>
        /// 打印小票类型
        /// </summary>
        public string PrintPrepackagingJin
        {
            // Text pass-through.
            get{ return this._printprepackagingjin; }
            set{ this._printprepackagingjin = value;}
        }

        /// <summary>
        /// 预包装打印类型
        /// </summary>
        public string PrintPrepackagingK
        {
            // Text, independent of PrintPrepackagingJin.
            get { return this._printprepackagingk; }
            set { this._printprepackagingk = value; }
        }

        /// <summary>
        /// 开发AI售货机后台自学习功能功能
        /// </summary>
        public string OpenAiAutomaticStudy
        {
            // Text switch pass-through.
            get { return this._openaiAutomaticstudy; }
            set { this._openaiAutomaticstudy = value; }
        }

        /// <summary>
        /// 开启键盘模式
        /// </summary>
        public string OpenAiKeyBord
        {
            // Text switch pass-through.
            get { return this._openaikeybord; }
            set { this._openaikeybord = value; }
        }


        /// <summary>
        /// 称重商品输入重量数量
        /// </summary>
        public string AiWeightSelectedNoPrint
        {
            // Text switch pass-through.
            get { return this._aiweightselectednoprint; }
            set { this._aiweightselectednoprint = value; }
        }

         /// <summary>
         /// 开启后台设置输入重量、数量
         /// </summary>
        public string OpenWeightSetCountItem
        {
            // Text switch pass-through.
            get { return this._openweightsetcountitem; }
            set { this._openweightsetcountitem = value; }
        }

        /// <summary>
        /// 开启AI语音播报
        /// </summary>
        public string OpenAIVoice
        {
            // Text switch pass-through.
            get { return this._openaivoice; }
            set { this._openaivoice = value; }
        }

        /// <summary>
        /// 关闭自学习功能/在自学习弹框中显示开启和关闭自学习功能
        /// </summary>
        public string CloseAiStudy
        {
            // Text switch pass-through.
            get { return this._closeaistudy; }
            set { this._closeaistudy = value; }
        }

        /// <summary>
        /// 使用ai时视频画幅比例正方形
        /// </summary>
        public string OpenASAiVedioTopMode
        {
            // Text switch pass-through.
            get { return this._openasaivediotopmode; }
            set { this._openasaivediotopmode = value; }
        }

        /// <summary>
        /// 打开识别不显示重量和商品名称
        /// </summary>
        public string OpenAiRegzNoClear
        {
            // Text switch pass-through.
            get { return this._openairegznoclear; }
            set { this._openairegznoclear = value; }
        }

        /// <summary>
        /// 智能收银隐藏到顶层订单项目
        /// </summary>
        public string CloseTopOrderItem
        {
            // Text switch pass-through.
            get { return this._closetoporderitem; }
            set { this._closetoporderitem = value; }
        }

        /// <summary>
        /// 保存到个人的AI识别样本库中
        /// </summary>
        public string OpenSaveAiUploadImg
        {
            // Text switch pass-through.
            get { return this._opensaveaiuploadimg; }
            set { this._opensaveaiuploadimg = value; }
        }

        /// <summary>
        /// 保存到AI识别样本库
        /// </summary>
        public string SaveAiUploadImgStartTime
        {
            // Time text, not parsed here.
            get { return this._saveaiuploadimgstarttime; }
            set { this._saveaiuploadimgstarttime = value; }
        }

        /// <summary>
        /// AI识别成功加进购物车称重
        /// </summary>
        public string RegzJoinShop
        {
            // Text switch pass-through.
            get { return this._regzjoinshop; }
            set { this._regzjoinshop = value; }
        }

        /// <summary>
        /// VPS播报是否开启合并
        /// </summary>
        public string VoiceType
        {
            // Text pass-through.
            get { return this._voicetype; }
            set { this._voicetype = value; }
        }

        /// <summary>
        /// AIgpu识别类型
        /// </summary>
        public string ItemType
        {
            // Text pass-through.
            get { return this._itemtype; }
            set { this._itemtype = value; }
        }

        /// <summary>
        /// AI识别请求的时间
        /// </summary>
        public string AiRequestTime
        {
            // Text pass-through.
            get { return this._airequesttime; }
            set { this._airequesttime = value; }
        }

        /// <summary>
        /// AI识别请求的皮肤值
        /// </summary>
        public string AiPiFuValue
        {
            // Text pass-through.
            get { return this._aipifuvalue; }
            set { this._aipifuvalue = value; }
        }

        /// <summary>
        /// 人脸识别时使用视频指定通道号
        /// </summary>
        public string VoiceFirstLocation
        {
            // Text pass-through.
            get { return this._voicefirstlocation; }
            set { this._voicefirstlocation = value; }
        }

        /// <summary>
        /// 返回是的非码商品的彩通编号
        /// </summary>
        public string AiReturnItemQty
        {
            // Text pass-through.
            get { return this._aireturnitemqty; }
            set { this._aireturnitemqty = value; }
        }


        /// <summary>
        /// 使用视频播放器AI
        /// </summary>
        public string AiVideoSelect
        {
            // Text pass-through.
            get { return this._aivideoselect; }
            set { this._aivideoselect = value; }
        }

        /// <summary>
        /// 关闭界面后重新显示AI视频窗体
        /// </summary>
        public string IsShowVideo
        {
            // Text pass-through.
            get { return this._isshowvideo; }
            set { this._isshowvideo = value; }
        }

        /// <summary>
        /// 记住密码开关
        /// </summary>
        public string IsOpenRememberMe
        {
            // Text, separate from the bool auto-property RememberMe.
            get { return this._isopenrememberme; }
            set { this._isopenrememberme = value; }
        }

        /// <summary>
        /// 记住的用户帐号
        /// </summary>
        public string RememberUser
        {
            // Stored as given, and separate from LoginAccount.
            get { return this._rememberuser; }
            set { this._rememberuser = value; }
        }

        /// <summary>
        /// 记住的用户密码
        /// </summary>
        public string RememberPwd
        {
            // Stored as given, and separate from Password.
            get { return this._rememberpwd; }
            set { this._rememberpwd = value; }
        }

        /// <summary>
        /// 智能点击类型
        /// </summary>
        public string AiTriggerType
        {
            // Text pass-through.
            get { return this._aitriggertype; }
            set { this._aitriggertype = value; }
        }

        /// <summary>
        /// 握手语音播报类型
        /// </summary>
        public string AiVoicePlayType
        {
            // Text pass-through.
            get { return this._aivoiceplaytype; }
            set { this._aivoiceplaytype = value; }
        }

        /// <summary>
        /// 瓦工模式下语音播报次数
        /// </summary>
        public string WMVoicePlayNum
        {
            // Count kept as text.
            get { return this._wmvoiceplaynum; }
            set { this._wmvoiceplaynum = value; }
        }


        /// <summary>
        /// ai程序是否启用重走
        /// </summary>
        public string IsCJAIAction
        {
            // Text switch pass-through.
            get { return this._iscjaiaction; }
            set { this._iscjaiaction = value; }
        }

        /// <summary>
        /// ai程序重走的数值
        /// </summary>
        public string CJAIActionValue
        {
            // Value kept as text.
            get { return this._cjaiactionvalue; }
            set { this._cjaiactionvalue = value; }
        }

        /// <summary>
        /// ai语音选择
        /// </summary>
        public string VoiceSelectType
        {
            // Text, separate from VoiceSelectTypeName.
            get { return this._voiceselecttype; }
            set { this._voiceselecttype = value; }
        }

        /// <summary>
        /// ai语音选择
        /// </summary>
        public string VoiceSelectTypeName { get; set; }

        /// <summary>
        /// ai语音选择
        /// </summary>
        public string VoiceSex
        {
            // Text pass-through.
            get { return this._voicesex; }
            set { this._voicesex = value; }
        }

        /// <summary>
        /// 是否开启系统时间更新
        /// </summary>
        public string OpenChangeSystemTime
        {
            // Text switch pass-through.
            get { return this._openchangesystemtime; }
            set { this._openchangesystemtime = value; }
        }

        /// <summary>
        /// 定制营业日
        /// </summary>
        public string BillDay
        {
            // Text, not parsed as a day.
            get { return this._billday; }
            set { this._billday = value; }
        }

        /// <summary>
        /// 开启商品组合
        /// </summary>
        public string LocaSalesCpys
        {
            // Text, separate from OpenLocaSalesCpys.
            get { return this._locasalescpys; }
            set { this._locasalescpys = value; }
        }

        /// <summary>
        /// 条码称价格中的促销价
        /// </summary>
        public string BarCodePromotionPrice
        {
            // Text pass-through.
            get { return this._barCodepromotionprice; }
            set { this._barCodepromotionprice = value; }
        }

        /// <summary>
        /// 开启按照项目字段过滤商品种类（目前只是用于信息，服务码等非实际商品）
        /// </summary>
        public string OpenItemListSelect
        {
            // Text switch pass-through.
            get { return this._openItemListSelect; }
            set { this._openItemListSelect = value; }
        }

        /// <summary>
        /// 自动确认收货
        /// </summary>
        public string AutomaticReceipt
        {
            // Text, separate from AllowConfirmReceipt.
            get { return this._automaticreceipt; }
            set { this._automaticreceipt = value; }
        }

        /// <summary>
        /// KG价
        /// </summary>
        public string KGPrice
        {
            // Text, not parsed as a price.
            get { return this._kgprice; }
            set { this._kgprice = value; }
        }

        /// <summary>
        /// 标签打印展示商品库存
        /// </summary>
        public string BQPrintShowStock
        {
            // Text switch pass-through.
            get { return this._bqprintshowstock; }
            set { this._bqprintshowstock = value; }
        }

        /// <summary>
        /// 定制：保质日期为空不打印
        /// </summary>
        public string DateNullNoPrint
        {
            // Text switch pass-through.
            get { return this._datenullnoprint; }
            set { this._datenullnoprint = value; }
        }

        /// <summary>
        /// 开启APP支付收银时自动打印订单小票
        /// </summary>
        public string AutomaticPrintAppPF
        {
            // Text switch pass-through.
            get { return this._automaticprintapppf; }
            set { this._automaticprintapppf = value; }
        }

        /// <summary>
        /// 开启WebSocket点击按钮下载指定商品
        /// </summary>
        public string WebsocketDownItem
        {
            // Text switch pass-through.
            get { return this._websocketdownitem; }
            set { this._websocketdownitem = value; }
        }

        /// <summary>
        /// 自动确认收货
        /// </summary>
        public string AllowConfirmReceipt
        {
            // Text switch pass-through.
            get { return this._allowconfirmreceipt; }
            set { this._allowconfirmreceipt = value; }
        }

        /// <summary>
        /// 标签打印无有效日期日期不打印
        /// </summary>
        public string OpenZQNoPrint
        {
            // Text switch pass-through.
            get { return this._openzqnoprint; }
            set { this._openzqnoprint = value; }
        }


        /// <summary>
        /// 隐藏电子小票中的手机号
        /// </summary>
        public string HiddenMTPhone
        {
            // Text switch pass-through.
            get { return this._hiddenmtphone; }
            set { this._hiddenmtphone = value; }
        }

        /// <summary>
        /// 数据迁移的时间
        /// </summary>
        public string DataMigrationTime
        {
            // Time text, not parsed.
            get { return this._datamigrationtime; }
            set { this._datamigrationtime = value; }
        }

        /// <summary>
        /// 授权方式 BIOS和 序列号
        /// </summary>
        public string AuthorizationMode
        {
            // Text pass-through.
            get { return this._authorizationmode; }
            set { this._authorizationmode = value; }
        }

        /// <summary>
        /// 打印预售是否打印价格
        /// </summary>
        public string PrintPrice
        {
            // Text switch pass-through.
            get { return this._printprice; }
            set { this._printprice = value; }
        }
        /// <summary>
        /// 标签打印默认以前的模板打印
        /// </summary>
        public string PrintDefaultTemplateLable
        {
            // Text switch pass-through.
            get { return this._printdefaulttemplatelable; }
            set { this._printdefaulttemplatelable = value; }
        }

        /// <summary>
        /// 默认不勾选第一张清单
        /// </summary>
        public string PrintDefaultOrder
        {
            // Text switch pass-through.
            get { return this._printdefaultorder; }
            set { this._printdefaultorder = value; }
        }

        /// <summary>
        /// 默认勾选第一张标签
        /// </summary>
        public string PrintDefaultTemplateTag
        {
            // Text switch pass-through.
            get { return this._printdefaulttemplatetag; }
            set { this._printdefaulttemplatetag = value; }
        }

        /// <summary>
        /// 开启月气质荣辱云方式打印使用打印机
        /// </summary>
        public string YunBQPrintInput
        {
            // Text switch pass-through.
            get { return this._yunbqprintinput; }
            set { this._yunbqprintinput = value; }
        }

        /// <summary>
        /// 自动确认的操作人员
        /// </summary>
        public string AutomaticReceiptName
        {
            // Text pass-through.
            get { return this._automaticreceiptname; }
            set { this._automaticreceiptname = value; }
        }

        #region 标签打印机型号
        /// <summary>
        /// 预包标签
        /// </summary>
        public string TagLabel1
        {
            // Label name text for slot 1.
            get { return this._taglabel1; }
            set { this._taglabel1 = value; }
        }

        /// <summary>
        /// 预包标签宽度
        /// </summary>
        public string TagLabelWidth1
        {
            // Width text, independent of the height.
            get { return this._taglabelwidth1; }
            set { this._taglabelwidth1 = value; }
        }


        /// <summary>
        /// 预包标签高度
        /// </summary>
        public string TagLabelHeight1
        {
            // Height text.
            get { return this._taglabelheight1; }
            set { this._taglabelheight1 = value; }
        }


        /// <summary>
        /// 金额类型
        /// </summary>
        public string TagLabel2
        {
            // Slot 2 name text.
            get { return this._taglabel2; }
            set { this._taglabel2 = value; }
        }

        /// <summary>
        /// 金额标签宽度
        /// </summary>
        public string TagLabelWidth2
        {
            // Width text.
            get { return this._taglabelwidth2; }
            set { this._taglabelwidth2 = value; }
        }


        /// <summary>
        /// 金额标签高度
        /// </summary>
        public string TagLabelHeight2
        {
            // Height text.
            get { return this._taglabelheight2; }
            set { this._taglabelheight2 = value; }
        }


        /// <summary>
        /// 商品标签
        /// </summary>
        public string TagLabel3
        {
            // Slot 3 name text.
            get { return this._taglabel3; }
            set { this._taglabel3 = value; }
        }

        /// <summary>
        /// 商品标签宽度
        /// </summary>
        public string TagLabelWidth3
        {
            // Width text.
            get { return this._taglabelwidth3; }
            set { this._taglabelwidth3 = value; }
        }


        /// <summary>
        /// 商品标签高度
        /// </summary>
        public string TagLabelHeight3
        {
            // Height text.
            get { return this._taglabelheight3; }
            set { this._taglabelheight3 = value; }
        }

        /// <summary>
        /// 金钟罩标签
        /// </summary>
        public string TagLabel4
        {
            // Slot 4 name text.
            get { return this._taglabel4; }
            set { this._taglabel4 = value; }
        }

        /// <summary>
        /// 金钟罩标签宽度
        /// </summary>
        public string TagLabelWidth4
        {
            // Width text.
            get { return this._taglabelwidth4; }
            set { this._taglabelwidth4 = value; }
        }


        /// <summary>
        /// 金钟罩标签高度
        /// </summary>
        public string TagLabelHeight4
        {
            // Height text.
            get { return this._taglabelheight4; }
            set { this._taglabelheight4 = value; }
        }


        /// <summary>
        /// 当次订单瓶签
        /// </summary>
        public string ItemLabel1
        {
            // Slot 1 name text.
            get { return this._itemlabel1; }
            set { this._itemlabel1 = value; }
        }

        /// <summary>
        /// 当次订单瓶签
        /// </summary>
        public string ItemLabelWidth1
        {
            // Width text.
            get { return this._itemlabelwidth1; }
            set { this._itemlabelwidth1 = value; }
        }

        /// <summary>
        /// 当次订单瓶签
        /// </summary>
        public string ItemLabelHeight1
        {
            // Height text.
            get { return this._itemlabelheight1; }
            set { this._itemlabelheight1 = value; }
        }
        /// <summary>
        /// 自定义标签
        /// </summary>
        public string ItemLabelCustom
        {
            // Unnumbered custom name text.
            get { return this._itemlabelcustom; }
            set { this._itemlabelcustom = value; }
        }

        /// <summary>
        /// 自定义标签宽
        /// </summary>
        public string ItemLabelCustomWidth
        {
            // Width text.
            get { return this._itemlabelcustomwidth; }
            set { this._itemlabelcustomwidth = value; }
        }
        /// <summary>
        /// 自定义标签高
        /// </summary>
        public string ItemLabelCustomHeight
        {
            // Reads the field spelled with a capital H.
            get { return this._itemlabelcustomHeight; }
            set { this._itemlabelcustomHeight = value; }
        }



        /// <summary>
        /// 自定义标签1
        /// </summary>
        public string ItemLabelCustom1
        {
            // Custom1 name text.
            get { return this._itemlabelcustom1; }
            set { this._itemlabelcustom1 = value; }
        }

        /// <summary>
        /// 自定义标签宽
        /// </summary>
        public string ItemLabelCustomWidth1
        {
            // Width text.
            get { return this._itemlabelcustomwidth1; }
            set { this._itemlabelcustomwidth1 = value; }
        }
        /// <summary>
        /// 自定义标签高
        /// </summary>
        public string ItemLabelCustomHeight1
        {
            // Height text.
            get { return this._itemlabelcustomheight1; }
            set { this._itemlabelcustomheight1 = value; }
        }


        /// <summary>
        /// 自定义标签1
        /// </summary>
        public string ItemLabelCustom2
        {
            // Custom2 name text.
            get { return this._itemlabelcustom2; }
            set { this._itemlabelcustom2 = value; }
        }

        /// <summary>
        /// 自定义标签宽
        /// </summary>
        public string ItemLabelCustomWidth2
        {
            // Width text.
            get { return this._itemlabelcustomwidth2; }
            set { this._itemlabelcustomwidth2 = value; }
        }
        /// <summary>
        /// 自定义标签高
        /// </summary>
        public string ItemLabelCustomHeight2
        {
            // Height text.
            get { return this._itemlabelcustomheight2; }
            set { this._itemlabelcustomheight2 = value; }
        }

        /// <summary>
        /// 自定义标签1
        /// </summary>
        public string ItemLabelCustom3
        {
            // Custom3 name text.
            get { return this._itemlabelcustom3; }
            set { this._itemlabelcustom3 = value; }
        }

        /// <summary>
        /// 自定义标签宽
        /// </summary>
        public string ItemLabelCustomWidth3
        {
            // Width text.
            get { return this._itemlabelcustomwidth3; }
            set { this._itemlabelcustomwidth3 = value; }
        }
        /// <summary>
        /// 自定义标签高
        /// </summary>
        public string ItemLabelCustomHeight3
        {
            // Height text.
            get { return this._itemlabelcustomheight3; }
            set { this._itemlabelcustomheight3 = value; }
        }

        /// <summary>
        /// 自定义标签1
        /// </summary>
        public string ItemLabelCustom4
        {
            // Custom4 name text.
            get { return this._itemlabelcustom4; }
            set { this._itemlabelcustom4 = value; }
        }

        /// <summary>
        /// 自定义标签宽
        /// </summary>
        public string ItemLabelCustomWidth4
        {
            // Width text.
            get { return this._itemlabelcustomwidth4; }
            set { this._itemlabelcustomwidth4 = value; }
        }
        /// <summary>
        /// 自定义标签高
        /// </summary>
        public string ItemLabelCustomHeight4
        {
            // Height text.
            get { return this._itemlabelcustomheight4; }
            set { this._itemlabelcustomheight4 = value; }
        }


        #endregion

        /// <summary>
        /// POS主屏幕广告播放方式
        /// </summary>
        public string YunScreenAdsTunOffType
        {
            // Text pass-through.
            get { return this._yunScreenadstunOfftype; }
            set { this._yunScreenadstunOfftype = value; }
        }

        /// <summary>
        /// POS主屏幕最后一次下载文件的时间
        /// </summary>
        public string YunScreenAdsTunOffLastDownDate
        {
            // Date text, not parsed.
            get { return this._yunScreenadstunofflastdowndate; }
            set { this._yunScreenadstunofflastdowndate = value; }
        }


        /// <summary>
        /// 取餐号默认内容
        /// </summary>
        public string PickUpNumberContent
        {
            // Text pass-through.
            get { return this._pickupnumbercontent; }
            set { this._pickupnumbercontent = value; }
        }

        /// <summary>
        /// 取件时间默认内容
        /// </summary>
        public string PickUpTimeContent
        {
            // Text pass-through.
            get { return this._pickuptimecontent; }
            set { this._pickuptimecontent = value; }
        }


        /// <summary>
        /// 自动确认收货填写的电话号码
        /// </summary>
        public string AutomaticReceiptPhone
        {
            // Text pass-through.
            get { return this._automaticreceiptphone; }
            set { this._automaticreceiptphone = value; }
        }

        /// <summary>
        /// 自动配送选项类型
        /// </summary>
        public string AutomaticPeiSongType
        {
            // Text pass-through.
            get { return this._automaticpeisongtype; }
            set { this._automaticpeisongtype = value; }
        }

        /// <summary>
        /// 盘点选中商品代表暂存当前选中商品
        /// </summary>
        public string CurrentClassItem
        {
            // Text pass-through.
            get { return this._currentclassitem; }
            set { this._currentclassitem = value; }
        }

        /// <summary>
        /// 特价查询条码随意查询
        /// </summary>
        public string ArbitrarilySearch
        {
            // Text switch pass-through.
            get { return this._arbitrarilysearch; }
            set { this._arbitrarilysearch = value; }
        }

        /// <summary>
        /// 明细查询支持条码编码和自编码查询
        /// </summary>
        public string OpenSearchZJ
        {
            // Text switch pass-through.
            get { return this._opensearchzj; }
            set { this._opensearchzj = value; }
        }

        /// <summary>
        /// 打印挂单数
        /// </summary>
        public string SuspendPrint
        {
            // Text, separate from the int SuspendPrintNum.
            get { return this._suspendprint; }
            set { this._suspendprint = value; }
        }

        /// <summary>
        /// 打印挂单数
        /// </summary>
        public int SuspendPrintNum
        {
            // An int auto-property that is 0 until set and is not derived from SuspendPrint.
            get; set;
        }

        /// <summary>
        /// 称重商品显示商品展示编码后展示商品名称
        /// </summary>
        public string NameBeforShowItemCode
        {
            // Text switch pass-through.
            get { return this._namebeforshowitemcode; }
            set { this._namebeforshowitemcode = value; }
        }

        /// <summary>
        /// 瓦工挂单展示打印
        /// </summary>
        public string SupendPrint80
        {
            // Text switch pass-through.
            get { return this._supendprint80; }
            set { this._supendprint80 = value; }
        }

        /// <summary>
        /// 挂单打印强制打印100mm高
        /// </summary>
        public string SuspendPrintOut
        {
            // Text switch pass-through.
            get { return this._suspendprintout; }
            set { this._suspendprintout = value; }
        }

        /// <summary>
        /// 无码商品大于20字符不能清空
        /// </summary>
        public string FreeCode
        {
            // Text switch pass-through.
            get { return this._freecode; }
            set { this._freecode = value; }
        }




        /// <summary>
        /// ai视频播放时不关闭键盘
        /// </summary>
        public string OpenKeyboardSearch
        {
            // Text switch pass-through.
            get { return this._openkeyboardsearch; }
            set { this._openkeyboardsearch = value; }
        }

        /// <summary>
        /// 是否开启查询计划号
        /// </summary>
        public string OpenSearchDataPerformance { get; set; }


        /// <summary>
        /// 瓦工订单的打印样式
        /// </summary>
        public string WMPrintType
        {
            // Text pass-through.
            get { return this._wmprinttype; }
            set { this._wmprinttype = value; }
        }

        /// <summary>
        /// 瓶签图片左下角图片显示
        /// </summary>
        public string LSBottomImg
        {
            // Text switch pass-through.
            get { return this._lsbottomimg; }
            set { this._lsbottomimg = value; }
        }

        /// <summary>
        /// 图片空间全屏显示
        /// </summary>
        public string ImgFullScreen
        {
            // Text switch pass-through.
            get { return this._imgFullscreen; }
            set { this._imgFullscreen = value; }
        }


        /// <summary>
        /// 取消压缩
        /// </summary>
        public string CloseCompress
        {
            // Text, and setting it leaves CompressHeight and CompressWidth unchanged.
            get { return this._closecompress; }
            set { this._closecompress = value; }
        }

        /// <summary>
        /// 压缩h高度
        /// </summary>
        public string CompressHeight
        {
            // Height text, not parsed.
            get { return this._compressheight; }
            set { this._compressheight = value; }
        }


        /// <summary>
        /// 压缩宽度
        /// </summary>
        public string CompressWidth
        {
            // Width text, not parsed.
            get { return this._compresswidth; }
            set { this._compresswidth = value; }
        }

        /// <summary>
        /// 单品1的坐标值
        /// </summary>
        public string AiOneCoordinate
        {
            // Coordinate text with no format enforced.
            get { return this._aionecoordinate; }
            set { this._aionecoordinate = value; }
        }


        /// <summary>
        /// 单品2的坐标值
        /// </summary>
        public string AiTwoCoordinate
        {
            // Coordinate text.
            get { return this._aitwocoordinate; }
            set { this._aitwocoordinate = value; }
        }


        /// <summary>
        /// 单品3的坐标值
        /// </summary>
        public string AiThreeCoordinate
        {
            // Coordinate text.
            get { return this._aithreecoordinate; }
            set { this._aithreecoordinate = value; }
        }


        /// <summary>
        /// 单品4的坐标值
        /// </summary>
        public string AiFourCoordinate
        {
            // Coordinate text.
            get { return this._aifourcoordinate; }
            set { this._aifourcoordinate = value; }
        }

        /// <summary>
        /// 压缩精度
        /// </summary>
        public string CompressJingdu
        {
            // Precision text.
            get { return this._compressjingdu; }
            set { this._compressjingdu = value; }
        }


        /// <summary>
        /// 关闭附屏商品照片
        /// </summary>
        public string CloseFuPintItemImg
        {
            // Text switch pass-through.
            get { return this._closefupintitemimg; }
            set { this._closefupintitemimg = value; }
        }

        /// <summary>
        /// 结算订单打印含税金额
        /// </summary>
        public string CloseItemTtlAmt { get; set; }

        /// <summary>
        /// 瓦工客户联打印机
        /// </summary>
        public string WMPrintCustomer
        {
            // Printer name text.
            get { return this._wmprintcustomer; }
            set { this._wmprintcustomer = value; }
        }

        /// <summary>
        /// 瓦工送单联打印机
        /// </summary>
        public string WMPrintStub
        {
            // Printer name text.
            get { return this._wmprintstub; }
            set { this._wmprintstub = value; }
        }

        /// <summary>
        /// 瓦工领料单打印机
        /// </summary>
        public string WMPrintLabel
        {
            // Printer name text, separate from the WMPrintKit auto-property.
            get { return this._wmprintlabel; }
            set { this._wmprintlabel = value; }
        }

        /// <summary>
        /// 配件领料单打印机
        /// </summary>
        public string WMPrintKit { get; set; }

        /// <summary>
        /// 瓦工配送客户联打印机
        /// </summary>
        public string WMPrintCustomerPS
        {
            // Printer name text.
            get { return this._wmprintcustomerps; }
            set { this._wmprintcustomerps = value; }
        }

        /// <summary>
        /// 瓦工配送送单联打印机
        /// </summary>
        public string WMPrintStubPS
        {
            // Printer name text.
            get { return this._wmprintstubps; }
            set { this._wmprintstubps = value; }
        }

        /// <summary>
        /// 配送下拉框的值
        /// </summary>
        public string PeiSongSelect
        {
            // Text pass-through.
            get { return this._peisongselect; }
            set { this._peisongselect = value; }
        }



        /// <summary>
        /// 是否允许手动修改重量
        /// </summary>
        public bool IsManualTakeWeight { get; set; }


        /// <summary>
        /// 小于等于该金额时本地直接支付 0代表不用本地支付
        /// </summary>
        public string LocalPay { get; set; }


        #region

        /// <summary>
        /// 读卡器ID
        /// </summary>
        public string ICReadType
        {
            // Text, separate from IdReverse.
            get { return this._ICReadType; }
            set { this._ICReadType = value; }
        }

        /// <summary>
        /// 读卡器ID
        /// </summary>
        public string IdReverse { get; set; }

        /// <summary>
        /// 读卡器设备口
        /// </summary>
        public string ICEquipmentType
        {
            // Text pass-through.
            get { return this._ICEquipmentType; }
            set { this._ICEquipmentType = value; }
        }
        /// <summary>
        /// Sec可用
        /// </summary>
        public string ICSec
        {
            // Text pass-through.
            get { return this._ICSec; }
            set { this._ICSec = value; }
        }
        /// <summary>
        /// Sec密码
        /// </summary>
        public string ICSecPass
        {
            // Stored as given.
            get { return this._ICSecPass; }
            set { this._ICSecPass = value; }
        }
        /// <summary>
        /// 读卡秘钥
        /// </summary>
        public string ICPass
        {
            // Stored as given.
            get { return this._ICPass; }
            set { this._ICPass = value; }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        public string ICPort
        {
            // Port text.
            get { return this._ICPort; }
            set { this._ICPort = value; }
        }

        /// <summary>
        /// Plain pass-through of the stored text, with no conversion to bool.
        /// </summary>
        public string IsIcPass
        {
            get { return this._isIcPass; }
            set { this._isIcPass = value; }
        }

        /// <summary>
        /// 波特率
        /// </summary>
        public string ICBaud
        {
            // Baud text. Parse it before use.
            get { return this._ICBaud; }
            set { this._ICBaud = value; }
        }

        /// <summary>
        /// 写入日期
        /// </summary>
        public string ICWriteDate
        {
            // Date text, not parsed.
            get { return this._ICWriteDate; }
            set { this._ICWriteDate = value; }
        }
        /// <summary>
        /// 是否有尾数开关
        /// </summary>
        public bool KjGsl
        {
            // False until set.
            get { return this._KjGsl; }
            set { this._KjGsl = value; }
        }
        /// <summary>
        /// 是否付款
        /// </summary>
        public bool IsPay
        {
            // False until set.
            get { return this._isPay; }
            set { this._isPay = value; }
        }

        /// <summary>
        /// Plain bool pass-through that defaults to false.
        /// </summary>
        public bool IsHideOrder
        {
            get { return this._isHideOrder; }
            set { this._isHideOrder = value; }
        }

        /// <summary>
        /// No doc description. A bool pass-through that is false until set.
        /// </summary>
        public bool ScreenCustHidden
        {
            get { return _screenCustHidden; }
            set { _screenCustHidden = value; }
        }

        /// <summary>
        /// No doc description. A bool pass-through that is false until set.
        /// </summary>
        public bool ShowPayCode
        {
            get { return _showPayCode; }
            set { _showPayCode = value; }
        }

        /// <summary>
        /// No doc description. A bool pass-through that is false until set.
        /// </summary>
        public bool OpenGoodWeigh
        {
            get { return _OpenGoodWeigh; }
            set { _OpenGoodWeigh = value; }
        }

        /// <summary>
        /// 职工食堂终端号
        /// </summary>
        public string NSTerminalNo
        {
            // Text pass-through.
            get { return this._NSTerminalNo; }
            set { this._NSTerminalNo = value; }
        }

        /// <summary>
        /// 出货图片全屏显示，双屏模式时候展示商品名称及价格
        /// </summary>
        public string IsShowItems
        {
            // Text switch pass-through.
            get { return this._IsShowItems; }
            set { this._IsShowItems = value; }
        }

        /// <summary>
        /// 出货图片商品名称和自编码
        /// </summary>
        public string IsItemNameorselfNum
        {
            // Text switch pass-through.
            get { return this._IsItemNameorselfNum; }
            set { this._IsItemNameorselfNum = value; }
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        public string CustVoiceBroadcast
        {
            // Text pass-through.
            get { return this._custVoiceBroadcast; }
            set { this._custVoiceBroadcast = value; }
        }

        /// <summary>
        /// 顾客关闭后台
        /// </summary>
        public bool OpenCustCash
        {
            // False until set.
            get { return this._OpenCustCash; }
            set { this._OpenCustCash = value; }
        }





        /// <summary>
        /// 人脸识别服务器
        /// </summary>
        public string FaceRecognition
        {
            // Text pass-through.
            get { return this._FaceRecognition; }
            set { this._FaceRecognition = value; }
        }

        /// <summary>
        /// 开启双人脸
        /// </summary>
        public bool TwoFace
        {
            // False until set.
            get { return this._TwoFace; }
            set { this._TwoFace = value; }
        }

        /// <summary>
        /// 关闭会员
        /// </summary>
        public bool CloseVIPFace
        {
            // False until set.
            get { return this._CloseVIPFace; }
            set { this._CloseVIPFace = value; }
        }

        /// <summary>
        /// 自动扫描人脸
        /// </summary>
        public int FaceDivSelect
        {
            // Int that is 0 until set.
            get { return this._FaceDivSelect; }
            set { this._FaceDivSelect = value; }
        }

        /// <summary>
        /// 补打小票
        /// </summary>
        public string OpenReprintSalesdoc
        {
            // Text switch pass-through.
            get { return this._OpenReprintSalesdoc; }
            set { this._OpenReprintSalesdoc = value; }
        }

        /// <summary>
        /// 消息通道
        /// </summary>
        public string Transaction
        {
            // Text pass-through.
            get { return this._Transaction; }
            set { this._Transaction = value; }
        }

        /// <summary>
        /// 开启字幕叠加
        /// </summary>
        public string OpenStrOverlay
        {
            // Text switch pass-through.
            get { return this._OpenStrOverlay; }
            set { this._OpenStrOverlay = value; }
        }

        /// <summary>
        /// 改变字幕叠加格式
        /// </summary>
        public string StrOverlayIp
        {
            // IP text, not validated.
            get { return this._StrOverlayIp; }
            set { this._StrOverlayIp = value; }
        }

        /// <summary>
        /// 字幕显示端口
        /// </summary>
        public string StrOverlayPort
        {
            // Port text.
            get { return this._StrOverlayPort; }
            set { this._StrOverlayPort = value; }
        }

        /// <summary>
        /// 字幕显示类型
        /// </summary>
        public string StrOverlayType
        {
            // Text pass-through.
            get { return this._StrOverlayType; }
            set { this._StrOverlayType = value; }
        }

        /// <summary>
        /// 移动设备点击餐饮打印订单金额自动回填打印方式
        /// </summary>
        public string isAutoFillPrice
        {
            // Text pass-through behind a lower-case property name.
            get { return this._isAutoFillPrice; }
            set { this._isAutoFillPrice = value; }
        }

        /// <summary>
        /// 开启批发打印
        /// </summary>
        public string IsOpenNewWholesalePrint
        {
            // Reading always yields "1" no matter what was assigned. The setter only updates
            // _isOpenNewWholesalePrint, which this getter does not read.
            get { return "1"; }
            set { this._isOpenNewWholesalePrint = value; }
        }

        /// <summary>
        /// 下载电子秤中是哪些前导项目
        /// </summary>
        public string DownElecPrefixItem
        {
            // Text pass-through.
            get { return this._downElecPrefixItem; }
            set { this._downElecPrefixItem = value; }
        }

        /// <summary>
        /// 选中指定项目称价--> 重量为单价，非称价为单价
        /// </summary>
        public string IsModifyPriceItems
        {
            // Text pass-through.
            get { return this._isModifyPriceItems; }
            set { this._isModifyPriceItems = value; }
        }

        /// <summary>
        /// 条码后是否又选择
        /// </summary>
        public string BarCodeDownloadOptions
        {
            // Text pass-through.
            get { return this._barCodeDownloadOptions; }
            set { this._barCodeDownloadOptions = value; }
        }

        /// <summary>
        /// 是否使用已存在库存数量作为导入数量
        /// </summary>
        public string UseofExistinventoryQty
        {
            // Text pass-through.
            get { return this._useofExistinventoryQty; }
            set { this._useofExistinventoryQty = value; }
        }

        /// <summary>
        /// 定制打印使用点击充值明细打印小票
        /// </summary>
        public string CustRechargeTicketAnonym
        {
            // Text pass-through.
            get { return this._custRechargeTicketAnonym; }
            set { this._custRechargeTicketAnonym = value; }
        }

        /// <summary>
        /// gridpp打印小票一行个数
        /// </summary>
        public string GridppPrintRowsCount
        {
            // Count kept as text.
            get { return this._gridppPrintRowsCount; }
            set { this._gridppPrintRowsCount = value; }
        }

        /// <summary>
        /// 店铺备注
        /// </summary>
        public string StrPayRemark
        {
            // Reads strpayremark.
            get { return this.strpayremark; }
            set { this.strpayremark = value; }
        }

        #region  特需快捷
        /// <summary>
        /// 充值扫码换行
        /// </summary>
        public string RechargeSmTip
        {
            // Tip text.
            get { return this._rechargeSmTip; }
            set { this._rechargeSmTip = value; }
        }

        /// <summary>
        /// 购买次卡
        /// </summary>
        public string BuyTimeCardSmTip
        {
            // Tip text.
            get { return this._buyTimeCardSmTip; }
            set { this._buyTimeCardSmTip = value; }
        }

        /// <summary>
        /// 次卡打折
        /// </summary>
        public string TimeCardCSmTip
        {
            // Tip text.
            get { return this._timeCardCSmTip; }
            set { this._timeCardCSmTip = value; }
        }



        /// <summary>
        /// 购物卡购买
        /// </summary>
        public string BuyShopCardSmTip
        {
            // Tip text.
            get { return this._buyShopCardSmTip; }
            set { this._buyShopCardSmTip = value; }
        }

        #endregion

        /// <summary>
        /// 隐藏点击购物车按钮
        /// </summary>
        public string HideShoppCartOrBtn
        {
            // Text switch pass-through.
            get { return this._hideShoppCartOrBtn; }
            set { this._hideShoppCartOrBtn = value; }
        }

        /// <summary>
        /// 输入下列商品时不弹出重量窗体
        /// </summary>
        public string StrNoCodeItems
        {
            // List text, separate from IsOpenNoCodeItem.
            get { return this._strNoCodeItems; }
            set { this._strNoCodeItems = value; }
        }

        /// <summary>
        /// 开启输入下列商品时不弹出重量窗体选项
        /// </summary>
        public string IsOpenNoCodeItem
        {
            // Text switch, separate from StrNoCodeItems.
            get { return this._isOpenNoCodeItem; }
            set { this._isOpenNoCodeItem = value; }
        }

        /// <summary>
        /// 交班单独开启
        /// </summary>
        public string HandOverRestart { get; set; }

        /// <summary>
        /// 交班单独开启
        /// </summary>
        public bool HandOverIsRestart
        {
            // Read-only and recomputed from HandOverRestart on each read.
            get
            {
                // Off by default. Only the exact, case-sensitive text "1" enables it.
                bool isRestart = false;
                if (!string.IsNullOrEmpty(this.HandOverRestart) && this.HandOverRestart.Equals("1")) isRestart = true;       //交班单独开启
                // For example HandOverRestart "1" returns true and "0" returns false.
                return isRestart;
            }
        }

        /// <summary>
        /// 下载项目码保留店号
        /// </summary>
        public string DownStoreNo { get; set; }
        /// <summary>
        /// True only when DownStoreNo is exactly "1". Null or empty give false.
        /// </summary>
        public bool IsDownStoreNo
        {
            // Read-only and recomputed from DownStoreNo.
            get
            {
                bool isDownStoreNo = false;
                if (!string.IsNullOrEmpty(this.DownStoreNo) && this.DownStoreNo.Equals("1")) isDownStoreNo = true;
                // For example "1" returns true and "0" returns false.
                return isDownStoreNo;
            }
        }

        /// <summary>
        /// 下载秤鱼键打秤类型项目
        /// </summary>
        public string AutoDownScale { get; set; }
        /// <summary>
        /// True only when AutoDownScale is exactly "1".
        /// </summary>
        public bool IsAutoDownScale
        {
            // Read-only and recomputed from AutoDownScale.
            get
            {
                bool isAutoDownScale = false;
                if (!string.IsNullOrEmpty(this.AutoDownScale) && this.AutoDownScale.Equals("1")) isAutoDownScale = true;
                // For example "1" returns true and null returns false.
                return isAutoDownScale;
            }
        }

        /// <summary>
        /// 批发价格计算
        /// </summary>
        public string DownWholePrice { get; set; }

        /// <summary>
        /// True only when DownWholePrice is exactly "1".
        /// </summary>
        public bool IsDownWholePrice
        {
            // Read-only and recomputed from DownWholePrice.
            get
            {
                bool isDownWholePrice = false;
                if (!string.IsNullOrEmpty(this.DownWholePrice) && this.DownWholePrice.Equals("1")) isDownWholePrice = true;
                // For example "1" returns true and "" returns false.
                return isDownWholePrice;
            }
        }

        /// <summary>
        /// 相同条码合并
        /// </summary>
        public string SameBarCodeMerge { get; set; }

        /// <summary>
        /// 是否开启相同条码合并
        /// </summary>
        public bool IsSameBarCodeMerge
        {
            // Read-only and recomputed from SameBarCodeMerge.
            get
            {
                // True only when SameBarCodeMerge is exactly "1". Null and empty mean no merging.
                bool isSameBarCodeMerge = false;
                if (!string.IsNullOrEmpty(this.SameBarCodeMerge) && this.SameBarCodeMerge.Equals("1")) isSameBarCodeMerge = true;
                // For example "1" returns true and "0" returns false.
                return isSameBarCodeMerge;
            }
        }


        /// <summary>
        /// AI系统模式类型
        /// </summary>
        public string AIModeType { get; set; }

        /// <summary>
        /// 零售新鲜卸商品
        /// </summary>
        public string RetailFresh { get; set; }

        /// <summary>
        /// 开启零售新鲜商品
        /// </summary>
        public bool IsRetailFresh
        {
            // Read-only and recomputed from RetailFresh.
            get
            {
                // True only when RetailFresh is exactly "1".
                bool isRetailFresh = false;
                if (!string.IsNullOrEmpty(this.RetailFresh) && this.RetailFresh.Equals("1")) isRetailFresh = true;
                // For example "1" returns true and null returns false.
                return isRetailFresh;
            }
        }

        /// <summary>
        /// 支付倒计时
        /// </summary>
        public string PayCountdown { get; set; }

        /// <summary>
        /// 赠券
        /// </summary>
        public string GiftTicketType { get; set; }

        /// <summary>
        /// 赠券
        /// </summary>
        public bool TicketType
        {
            // Read-only and recomputed from GiftTicketType.
            get
            {
                // True only when GiftTicketType is exactly "1". Any other value, including null,
                // gives false.
                bool isTicket = false;
                if (!string.IsNullOrEmpty(this.GiftTicketType) && this.GiftTicketType.Equals("1")) isTicket = true;      //赠券不计现金
                // For example "1" returns true and "2" returns false.
                return isTicket;
            }
        }

        /// <summary>
        /// 是否需要显示异常单流水是否开启人证比对日志
        /// </summary>
        public string ShowYdPay { get; set; }

        /// <summary>
        /// 是否需要显示异常单流水是否开启人证比对日志
        /// </summary>
        public bool IsShowYdPay
        {
            // Read-only and recomputed from ShowYdPay.
            get
            {
                // True only when ShowYdPay is exactly "1".
                bool isyddd = false;
                if (!string.IsNullOrEmpty(this.ShowYdPay) && this.ShowYdPay.Equals("1")) isyddd = true;
                // For example "1" returns true and "0" returns false.
                return isyddd;
            }
        }

        /// <summary>
        /// 刨除会员，手机号的非正常订单
        /// </summary>
        public string DisOrderPay { get; set; }
        /// <summary>
        /// True only when DisOrderPay is exactly "1".
        /// </summary>
        public bool IsDisOrderPay
        {
            // Read-only and recomputed from DisOrderPay.
            get
            {
                bool isdisorder = false;
                if (!string.IsNullOrEmpty(this.DisOrderPay) && this.DisOrderPay.Equals("1")) isdisorder = true;
                // For example "1" returns true and null returns false.
                return isdisorder;
            }
        }

        /// <summary>
        /// 是否需要在支付页面显示会员手机号
        /// </summary>
        public string ShowCustPay { get; set; }
        /// <summary>
        /// True only when ShowCustPay is exactly "1".
        /// </summary>
        public bool IsShowCustPay
        {
            // Read-only and recomputed from ShowCustPay.
            get
            {
                bool isshowcust = false;
                if (!string.IsNullOrEmpty(this.ShowCustPay) && this.ShowCustPay.Equals("1")) isshowcust = true;
                // For example "1" returns true and "" returns false.
                return isshowcust;
            }
        }

        /// <summary>
        /// 会员固定金额消费，异常单需要完善会员手机号
        /// </summary>
        public string CustPayAmt { get; set; }

        /// <summary>
        /// 连续多单消费
        /// </summary>
        public string ContinueCustPay { get; set; }

        /// <summary>
        /// 固定金额
        /// </summary>
        public string CustFixedAmt { get; set; }


        /// <summary>
        /// IC状态下两个蜂鸣声类型
        /// </summary>
        public string IcSoundBees { get; set; }

        /// <summary>
        /// 店员身份证核验中的读卡器
        /// </summary>
        public bool OpenReadCard { get; set; }

        /// <summary>
        /// 是否开启店员身份核验
        /// </summary>
        public bool OpenIdentity { get; set; }

        /// <summary>
        /// 身份核验发卡器
        /// </summary>
        public string IdentityCom { get; set; }

        /// <summary>
        /// 身份核验发卡波特率
        /// </summary>
        public string IdentityBaud { get; set; }


        /// <summary>
        /// Maps the PayCountdown text to a CountdownType.
        /// </summary>
        public CountdownType Countdown
        {
            // Read-only, so it changes only when PayCountdown is assigned.
            get
            {
                // Two180 is the fallback, so null, empty, "180" and any unlisted value such as
                // "200" all give Two180.
                CountdownType countdownType = CountdownType.Two180;
                // The null-or-empty guard keeps Equals from being called on null.
                if (!string.IsNullOrEmpty(this.PayCountdown))
                {
                    // The matches are exact text compares. "150" works but "150 " or "0150" fall
                    // through to Two180.
                    if (this.PayCountdown.Equals("150")) countdownType = CountdownType.Zero150;
                    if (this.PayCountdown.Equals("240")) countdownType = CountdownType.Three240;
                    if (this.PayCountdown.Equals("300")) countdownType = CountdownType.Four300;
                    // The listed values are mutually exclusive, so the order of the checks does
                    // not affect the result.
                    if (this.PayCountdown.Equals("500")) countdownType = CountdownType.Five500;
                }
                // For example PayCountdown "300" returns Four300, and "240" returns Three240.
                return countdownType;
            }
        }

        /// <summary>
        /// 金额抹零
        /// </summary>
        public string RoundToAmt { get; set; }
        /// <summary>
        /// Maps the RoundToAmt code "0" to "6" onto a RoundType.
        /// </summary>
        public RoundType RoundToType
        {
            // Read-only, so it changes only when RoundToAmt is assigned.
            get
            {
                // The fallback equals the "6" mapping. Null, empty, "7" or any unlisted text gives
                // the same result as "6".
                RoundType roundType = RoundType.YuanJiaoFiftyCents;
                // The guard keeps Equals from being called on null.
                if (!string.IsNullOrEmpty(this.RoundToAmt))
                {
                    // "0" to "6" each map to one value. For example, RoundToAmt "2" gives Yuan and
                    // "5" gives JiaoFiftyCents.
                    if (this.RoundToAmt.Equals("0")) roundType = RoundType.FiftyCents;
                    if (this.RoundToAmt.Equals("1")) roundType = RoundType.Jiao;
                    if (this.RoundToAmt.Equals("2")) roundType = RoundType.Yuan;
                    if (this.RoundToAmt.Equals("3")) roundType = RoundType.YuanJiao;
                    if (this.RoundToAmt.Equals("4")) roundType = RoundType.YuanFiftyCents;
                    if (this.RoundToAmt.Equals("5")) roundType = RoundType.JiaoFiftyCents;
                    if (this.RoundToAmt.Equals("6")) roundType = RoundType.YuanJiaoFiftyCents;
                }
                // For example "3" returns YuanJiao and "0" returns FiftyCents.
                return roundType;
            }
        }

        /// <summary>
        /// 扫描仪的端口号
        /// </summary>
        public string InventoryComPort
        {
            // Public-field pass-through, so a direct write to the field shows here.
            get { return this._inventoryComPort; }
            set { this._inventoryComPort = value; }
        }

        /// <summary>
        /// 扫描仪的频道
        /// </summary>
        public string InventoryChannelCode
        {
            // Public-field pass-through.
            get { return this._inventorychannelCode; }
            set { this._inventorychannelCode = value; }
        }

        /// <summary>
        /// 扫描仪的频道
        /// </summary>
        public string InventorySystemCode
        {
            // Public-field pass-through.
            get { return this._inventorySystemCode; }
            set { this._inventorySystemCode = value; }
        }
        /// <summary>
        /// 是否开启盘点机
        /// </summary>
        public string IsOpenInventory
        {
            // Public-field pass-through.
            get { return this._isOpenInventory; }
            set { this._isOpenInventory = value; }
        }
        /// <summary>
        /// 金属扫描仪是否开启连续扫码
        /// </summary>
        public string ConntinuousSweep
        {
            // Public-field pass-through.
            get { return this._conntinuousSweep; }
            set { this._conntinuousSweep = value; }
        }

        /// <summary>
        /// 关闭商品条码称重
        /// </summary>
        public string IsCloseTakeWeight
        {
            // Public-field pass-through.
            get { return this._isCloseTakeWeight; }
            set { this._isCloseTakeWeight = value; }
        }

        /// <summary>
        /// 电子秤隐藏按钮
        /// </summary>
        public string IsHideBtnList
        {
            // Public-field pass-through.
            get { return this._isHideBtnList; }
            set { this._isHideBtnList = value; }
        }

        /// <summary>
        /// 允许外卖订单退款
        /// </summary>
        public string DisorderSalesNo
        {
            // Public-field pass-through, separate from DisOrderPay.
            get { return this._disorderSalesNo; }
            set { this._disorderSalesNo = value; }
        }

        /// <summary>
        /// 是否打印门店拣货单
        /// </summary>
        public string SalesPrintPicking
        {
            // Public-field pass-through.
            get { return this._salesPrintPicking; }
            set { this._salesPrintPicking = value; }
        }

        /// <summary>
        /// 开启按钮语音提示功能
        /// </summary>
        public string IsOpenMainBtnVoice
        {
            // Public-field pass-through.
            get { return this._isOpenMainBtnVoice; }
            set { this._isOpenMainBtnVoice = value; }
        }

        /// <summary>
        /// 取消订单额取消
        /// </summary>
        public string OpenSalesAmtNoCeiling
        {
            // Public-field pass-through.
            get { return this._openSalesAmtNoCeiling; }
            set { this._openSalesAmtNoCeiling = value; }
        }

        /// <summary>
        /// 栏位字符的长度
        /// </summary>
        public string CateFontLength
        {
            // Length text.
            get { return this._cateFontLength; }
            set { this._cateFontLength = value; }
        }

        /// <summary>
        /// 开启双屏客屏选择
        /// </summary>
        public string SecondScreenType
        {
            // Public-field pass-through.
            get { return this._secondScreenType; }
            set { this._secondScreenType = value; }
        }

        /// <summary>
        /// 购物车字体大小
        /// </summary>
        public string ShoppingCartFontSize
        {
            // Size text, separate from the int ShoppingHeight.
            get { return this._shoppingCartFontSize; }
            set { this._shoppingCartFontSize = value; }
        }

        /// <summary>
        /// 购物车列表高度
        /// </summary>
        public int ShoppingHeight { get; set; }

        /// <summary>
        /// 条码打印商品行间距
        /// </summary>
        public string BarcodeItemRowNum
        {
            // Spacing text.
            get { return this._barcodeitemrownum; }
            set { this._barcodeitemrownum = value; }
        }

        /// <summary>
        /// 条码打印商品列间距
        /// </summary>
        public string BarcodeItemColNum
        {
            // Spacing text.
            get { return this._barcodeitemcolnum; }
            set { this._barcodeitemcolnum = value; }
        }

        /// <summary>
        /// 条码商品字体大小
        /// </summary>
        public string BarcodeItemNameFontSize
        {
            // Size text.
            get { return this._barcodeitemnamefontsize; }
            set { this._barcodeitemnamefontsize = value; }
        }

        /// <summary>
        /// 条码商品价格字体大小
        /// </summary>
        public string BarcodePriceFontSize
        {
            // Size text.
            get { return this._barcodepricefontsize; }
            set { this._barcodepricefontsize = value; }
        }

        /// <summary>
        /// 是否允许自由称重
        /// </summary>
        public string NotAllowMakeWeight
        {
            // Text, separate from NoWeightTip.
            get { return this._notAllowMakeWeight; }
            set { this._notAllowMakeWeight = value; }
        }

        /// <summary>
        /// 自由称重商品没有称重是否提示
        /// </summary>
        public string NoWeightTip { get; set; }

        /// <summary>
        /// 商品栏间距
        /// </summary>
        public string SettingsGridCell
        {
            // Spacing text.
            get { return this._settingsGridCell; }
            set { this._settingsGridCell = value; }
        }
        /// <summary>
        /// 条码前两位是否选择搜索全部条码
        /// </summary>
        public string SelectBarCodeIsAll
        {
            // Public-field pass-through.
            get { return this._selectBarCodeIsAll; }
            set { this._selectBarCodeIsAll = value; }
        }

        /// <summary>
        /// 显示主屏
        /// </summary>
        public string AutoShowScreen
        {
            // Public-field pass-through.
            get { return this._AutoShowScreen; }
            set { this._AutoShowScreen = value; }
        }

        /// <summary>
        /// 领料单类型
        /// </summary>
        public string AutoMode
        {
            // Public-field pass-through.
            get { return this._AutoMode; }
            set { this._AutoMode = value; }
        }

        /// <summary>
        /// 领料单行高
        /// </summary>
        public string AutoItemRow
        {
            // Height text.
            get { return this._autoitemrow; }
            set { this._autoitemrow = value; }
        }

        /// <summary>
        /// 领料单列高
        /// </summary>

        public string AutoItemCloumn
        {
            // Text pass-through.
            get { return this._autoitemcloumn; }
            set { this._autoitemcloumn = value; }
        }

        /// <summary>
        /// 自动加载手写会员
        /// </summary>
        public string CustAddWrit
        {
            // Public-field pass-through.
            get { return this._custAddWrit; }
            set { this._custAddWrit = value; }
        }
        /// <summary>
        /// No doc description. A public-field pass-through over _custAddPhoneWrit that is null
        /// until set.
        /// </summary>
        public string CustAddPhoneWrit
        {
            get { return this._custAddPhoneWrit; }
            set { this._custAddPhoneWrit = value; }
        }

        /// <summary>
        /// 系统类型中的是否开启了智能系统
        /// </summary>
        public string IsOpenIntel
        {
            // Public-field pass-through.
            get { return this._Isopenintel; }
            set { this._Isopenintel = value; }
        }

        /// <summary>
        /// 登陆后不提示开启运营管理中心
        /// </summary>
        public string IsLoginNoStartYY
        {
            // Public-field pass-through.
            get { return this._IsLoginNoStartYY; }
            set { this._IsLoginNoStartYY = value; }
        }

        /// <summary>
        /// AI品牌机模式 0-关闭
        /// </summary>
        public string AiBrandType { get; set; }

        /// <summary>
        /// 是否开启不开启自学习
        /// </summary>
        public string IsOpenNoAiStudy
        {
            // Public-field pass-through.
            get { return this._isopennoaistudy; }
            set { this._isopennoaistudy = value; }
        }

        /// <summary>
        /// 不开启自学习成功度值
        /// </summary>
        public string NoAiStudyVal
        {
            // Value kept as text.
            get { return this._noaistudyval; }
            set { this._noaistudyval = value; }
        }

        /// <summary>
        /// 源训练服务IP
        /// </summary>
        public string IntelIP
        {
            // IP text, not validated.
            get { return this._intelip; }
            set { this._intelip = value; }
        }

        /// <summary>
        /// 训练服务
        /// </summary>
        public string ImgNumber
        {
            // Public-field pass-through.
            get { return this._imgnumber; }
            set { this._imgnumber = value; }
        }

        /// <summary>
        /// 训练服务 ai相似度保存图片
        /// </summary>
        public string AiSimilarity
        {
            // Similarity kept as text.
            get { return this._aisimilarity; }
            set { this._aisimilarity = value; }
        }

        /// <summary>
        /// 根据保质日期筛选临期商品
        /// </summary>
        public string TimesSelectFilterBeverdue
        {
            // Public-field pass-through.
            get { return this._timesselectfilterbeverdue; }
            set { this._timesselectfilterbeverdue = value; }
        }

        /// <summary>
        /// 系统运营管理中是否开启数据传输
        /// </summary>
        public string IsOpenDataTransfer
        {
            // Public-field pass-through.
            get { return this._isOpendataTransfer; }
            set { this._isOpendataTransfer = value; }
        }

        /// <summary>
        /// 生鲜标签打印的开始行号
        /// </summary>
        public string PrintLabelStartLineNo
        {
            // Line number text.
            get { return this._printlabelstartlineno; }
            set { this._printlabelstartlineno = value; }
        }

        /// <summary>
        /// 运营管理中心的数据传输
        /// </summary>
        public string IsOperationDataTrans
        {
            // Public-field pass-through.
            get { return this._isOperationdataTrans; }
            set { this._isOperationdataTrans = value; }
        }

        /// <summary>
        /// 开启数据传输时间
        /// </summary>
        public string IsOpenDataTransferTime
        {
            // Public-field pass-through.
            get { return this._isOpenDataTransferTime; }
            set { this._isOpenDataTransferTime = value; }
        }

        /// <summary>
        /// 数据传输时传输公共数据
        /// </summary>
        public string IsTransPublicData
        {
            // Public-field pass-through.
            get { return this._isTransPublicData; }
            set { this._isTransPublicData = value; }
        }

        /// <summary>
        /// 有效日期显示调整数量
        /// </summary>
        public string MsIsShowUpdateQty
        {
            // Public-field pass-through.
            get { return this._msIsShowUpdateQty; }
            set { this._msIsShowUpdateQty = value; }
        }

        /// <summary>
        /// 减数量不需要重量
        /// </summary>
        public string NoWeightModifyDecQty { get; set; }

        /// <summary>
        /// 减数量不需要重量
        /// </summary>
        public bool IsNoWeightModifyDecQty
        {
            // Read-only and recomputed from NoWeightModifyDecQty.
            get
            {
                // True only when NoWeightModifyDecQty is exactly "1".
                bool isnoweightmoddecqty = false;
                if (!string.IsNullOrEmpty(this.NoWeightModifyDecQty) && this.NoWeightModifyDecQty.Equals("1")) isnoweightmoddecqty = true;
                // For example "1" returns true and "0" returns false.
                return isnoweightmoddecqty;
            }
        }

        /// <summary>
        /// 说扫条码匹配长度
        /// </summary>
        public int MatchLength { get; set; }

        /// <summary>
        /// 是否允许价格为0商品下载
        /// </summary>
        public string AllowZeroItem { get; set; }
        /// <summary>
        /// True only when AllowZeroItem is exactly "1". A missing setting leaves it false.
        /// </summary>
        public bool IsAllowZeroItem
        {
            // Read-only and recomputed from AllowZeroItem.
            get
            {
                bool isallowzeoritem = false;
                if (!string.IsNullOrEmpty(this.AllowZeroItem) && this.AllowZeroItem.Equals("1")) isallowzeoritem = true;
                // For example "1" returns true and null returns false.
                return isallowzeoritem;
            }
        }

        /// <summary>
        /// 开启新增商品复制功能
        /// </summary>
        public string IsCopyItem
        {
            // Public-field pass-through.
            get { return this._isCopyItem; }
            set { this._isCopyItem = value; }
        }

        /// <summary>
        /// 开启店铺商品库复制功能
        /// </summary>
        public string IsCopyItemName
        {
            // Public-field pass-through.
            get { return this._isCopyItemName; }
            set { this._isCopyItemName = value; }
        }

        /// <summary>
        /// 本地打印带上店铺名称
        /// </summary>
        public string LocalPrintStoreName
        {
            // Public-field pass-through.
            get { return this._localPrintStoreName; }
            set { this._localPrintStoreName = value; }
        }

        /// <summary>
        /// 餐饮第二屏显示实际金额
        /// </summary>
        public string SecondShowCustAmt
        {
            // Public-field pass-through.
            get { return this._secondShowCustAmt; }
            set { this._secondShowCustAmt = value; }
        }

        /// <summary>
        /// 盘点结算类型
        /// </summary>
        public string InventoryType
        {
            // Public-field pass-through.
            get { return this._inventoryType; }
            set { this._inventoryType = value; }
        }


        /// <summary>
        ///  不允许充值大额赠送
        /// </summary>
        public string IsNoRechargeLargeGiveaway
        {
            // Public-field pass-through.
            get { return this._isNoRechargeLargeGiveaway; }
            set { this._isNoRechargeLargeGiveaway = value; }
        }

        /// <summary>
        /// 是否开启自动交接班
        /// </summary>
        public string IsOpenAutoHandover
        {
            // Public-field pass-through.
            get { return this._isOpenAutoHandover; }
            set { this._isOpenAutoHandover = value; }
        }


        /// <summary>
        /// 预包.预索引类型Id
        /// </summary>
        public string CurSelectPreLabel
        {
            // Slot id text.
            get { return this._curSelectPreLabel; }
            set { this._curSelectPreLabel = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签宽度
        /// </summary>
        public string PreLabelWidth
        {
            // Width text.
            get { return this._preLabelWidth; }
            set { this._preLabelWidth = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签高度
        /// </summary>
        public string PreLabelHeight
        {
            // Height text.
            get { return this._preLabelHeight; }
            set { this._preLabelHeight = value; }
        }

        /// <summary>
        /// 预包.预索引类型Id
        /// </summary>
        public string CurSelectPreLabel1
        {
            // Slot 1 id text.
            get { return this._curSelectPreLabel1; }
            set { this._curSelectPreLabel1 = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签宽度
        /// </summary>
        public string PreLabelWidth1
        {
            // Width text.
            get { return this._preLabelWidth1; }
            set { this._preLabelWidth1 = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签高度
        /// </summary>
        public string PreLabelHeight1
        {
            // Height text.
            get { return this._preLabelHeight1; }
            set { this._preLabelHeight1 = value; }
        }

        /// <summary>
        /// 预包.预索引类型Id
        /// </summary>
        public string CurSelectPreLabel2
        {
            // Slot 2 id text.
            get { return this._curSelectPreLabel2; }
            set { this._curSelectPreLabel2 = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签高度
        /// </summary>
        public string PreLabelWidth2
        {
            // Width text.
            get { return this._preLabelWidth2; }
            set { this._preLabelWidth2 = value; }
        }

        /// <summary>
        /// 缺省预包.预索引标签高度
        /// </summary>
        public string PreLabelHeight2
        {
            // Height text.
            get { return this._preLabelHeight2; }
            set { this._preLabelHeight2 = value; }
        }

        /// <summary>
        /// 是否打印前端顾客充值小票
        /// </summary>
        public string PrintCurSelectPreLabel
        {
            // Private-field pass-through.
            get { return this._printCurSelectPreLabel; }
            set { this._printCurSelectPreLabel = value; }
        }

        /// <summary>
        /// 预包装打印方向
        /// </summary>
        public string PrintCurSelectPreLabelTypeName
        {
            // Private-field pass-through.
            get { return this._printCurSelectPreLabelTypeName; }
            set { this._printCurSelectPreLabelTypeName = value; }
        }

        /// <summary>
        /// 预包装打印方向2
        /// </summary>
        public string PrintCurSelectPreLabelRL
        {
            // Private-field pass-through.
            get { return this._printCurSelectPreLabelRL; }
            set { this._printCurSelectPreLabelRL = value; }
        }

        /// <summary>
        /// 预包装打印方向2
        /// </summary>
        public string PrintZhiLing
        {
            // Public-field pass-through.
            get { return this._printzhiling; }
            set { this._printzhiling = value; }
        }

        /// <summary>
        /// 非码比值
        /// </summary>
        public decimal RatioPrice { get; set; }

        /// <summary>
        /// 进货退不开启手动自动扫描
        /// </summary>
        public string AiAutoManual { get; set; }

        /// <summary>
        /// 进货退不开启手动自动扫描
        /// </summary>
        public bool IsAutoManual
        {
            // Read-only and recomputed from AiAutoManual.
            get
            {
                // True only when AiAutoManual is exactly "1".
                bool isAutoManual = false;
                if (!string.IsNullOrEmpty(this.AiAutoManual) && this.AiAutoManual.Equals("1")) isAutoManual = true;
                // For example "1" returns true and "0" returns false.
                return isAutoManual;
            }
        }

       
        /// <summary>
        /// ai超级电子秤快捷数字打印价签
        /// </summary>
        public string AiShopChangePricePrint { get; set; }

        /// <summary>
        /// ai超级电子秤快捷数字打印价签
        /// </summary>
        public bool IsAiShopChangePricePrint
        {
            // Read-only and recomputed from AiShopChangePricePrint.
            get
            {
                // True only when AiShopChangePricePrint is exactly "1".
                bool isAiShopChangePricePrint = false;
                if (!string.IsNullOrEmpty(this.AiShopChangePricePrint) && this.AiShopChangePricePrint.Equals("1")) isAiShopChangePricePrint = true;
                // For example "1" returns true and null returns false.
                return isAiShopChangePricePrint;
            }
        }


  
        /// <summary>
        /// AI超市版本预包食品打印条码
        /// </summary>
        public string QueryPriceByLocal { get; set; }

        /// <summary>
        /// AI超市版本预包食品打印条码SS
        /// </summary>
        public bool QueryPriceFlag
        {
            // Read-only and recomputed from QueryPriceByLocal.
            get
            {
                // True only when QueryPriceByLocal is exactly "1".
                bool queryPriceFlag = false;
                if (!string.IsNullOrEmpty(this.QueryPriceByLocal) && this.QueryPriceByLocal.Equals("1")) queryPriceFlag = true;
                // For example "1" returns true and "" returns false.
                return queryPriceFlag;
            }
        }

        /// <summary>
        /// 不支持开启电子秤立即称重
        /// </summary>
        public string NdisAlChangePrice { get; set; }
        /// <summary>
        /// True only when NdisAlChangePrice is exactly "1".
        /// </summary>
        public bool IsNdisAlChangePrice
        {
            // Read-only and recomputed from NdisAlChangePrice.
            get
            {
                bool isNdisAlChangePrice = false;
                if (!string.IsNullOrEmpty(this.NdisAlChangePrice) && this.NdisAlChangePrice.Equals("1")) isNdisAlChangePrice = true;
                // For example "1" returns true and "0" returns false.
                return isNdisAlChangePrice;
            }
        }

        /// <summary>
        /// 弹框输入批次号
        /// </summary>
        public string BatchOpenWin { get; set; }

        /// <summary>
        /// 弹框输入批次号
        /// </summary>
        public bool IsBatchOpenWin
        {
            // Read-only and recomputed from BatchOpenWin.
            get
            {
                // True only when BatchOpenWin is exactly "1".
                bool isBatchOpenWin = false;
                if (!string.IsNullOrEmpty(this.BatchOpenWin) && this.BatchOpenWin.Equals("1")) isBatchOpenWin = true;
                // For example "1" returns true and null returns false.
                return isBatchOpenWin;
            }
        }

        /// <summary>
        /// 批次弹框输入 必填
        /// </summary>
        public string BatchMandatory { get; set; }

        /// <summary>
        /// 弹框输入批次号
        /// </summary>
        public bool IsBatchMandatory
        {
            // Read-only and recomputed from BatchMandatory.
            get
            {
                // True only when BatchMandatory is exactly "1". It is read independently of
                // IsBatchOpenWin, so the two flags can disagree.
                bool isBatchMandatory = false;
                if (!string.IsNullOrEmpty(this.BatchMandatory) && this.BatchMandatory.Equals("1")) isBatchMandatory = true;
                // For example BatchMandatory "1" returns true even when BatchOpenWin is null.
                return isBatchMandatory;
            }
        }

        /// <summary>
        /// 是否开启充值快速增加
        /// </summary>
        public string CustAddRecharge
        {
            // Public-field pass-through.
            get { return this._custAddRecharge; }
            set { this._custAddRecharge = value; }
        }

        /// <summary>
        /// 会员充值结算台
        /// </summary>
        public string AddCustLedCashier { get; set; }
        /// <summary>
        /// 会员充值结算台
        /// </summary>
        public bool CustLedCashier
        {
            // Read-only and recomputed from AddCustLedCashier.
            get
            {
                // True only when AddCustLedCashier is exactly "1".
                bool isCustLedCashier = false;
                if (!string.IsNullOrEmpty(this.AddCustLedCashier) && this.AddCustLedCashier.Equals("1")) isCustLedCashier = true;
                // For example "1" returns true and "0" returns false.
                return isCustLedCashier;
            }
        }


        /// <summary>                                        
        /// 扫码支付关闭会员广告                                                                
        /// </summary>
        public string ClosePayCustADTip
        {
            // Public-field pass-through.
            get { return this._closePayCustADTip; }
            set { this._closePayCustADTip = value; }
        }

        /// <summary>
        /// 销售小票只展示备注
        /// </summary>
        public string SalesPrintShowBJZJ
        {
            // Private-field pass-through.
            get { return this._salesprintshowbjzj; }
            set { this._salesprintshowbjzj = value; }
        }


        /// <summary>
        /// 取消订单小票只展示类型
        /// </summary>
        public string PrintCancelOrder
        {
            // Private-field pass-through.
            get { return this._printCancelOrder; }
            set { this._printCancelOrder = value; }
        }

        /// <summary>
        /// 全屏折扣项目
        /// </summary>
        public string DiscountList
        {
            // List text.
            get { return this._discountList; }
            set { this._discountList = value; }
        }

        /// <summary>
        /// 必选项目、预选项目
        /// </summary>
        public string SelectItemIsAdd
        {
            // Public-field pass-through.
            get { return this._selectItemIsAdd; }
            set { this._selectItemIsAdd = value; }
        }

        /// <summary>
        /// 新版必选项目、预选项目
        /// </summary>
        public string SelectItemIsAddNew
        {
            // Separate from SelectItemIsAdd.
            get { return this._selectItemIsAddNew; }
            set { this._selectItemIsAddNew = value; }
        }



        /// <summary>
        /// 中央厨房正单价格模式
        /// </summary>
        public string ShopTrolleyPrice { get; set; }
        /// <summary>
        /// 中央厨房正单价格模式
        /// </summary>
        public bool IsShopTrolleyPrice
        {
            // Read-only and recomputed from ShopTrolleyPrice.
            get
            {
                // True only when ShopTrolleyPrice is exactly "1".
                bool isShopTrolleyPrice = false;
                if (!string.IsNullOrEmpty(this.ShopTrolleyPrice) && this.ShopTrolleyPrice.Equals("1")) isShopTrolleyPrice = true;
                // For example "1" returns true and null returns false.
                return isShopTrolleyPrice;
            }
        }

        /// <summary>
        /// 百货中央厨房开启负单减库存逻辑
        /// </summary>
        public string ReverseQty { get; set; }
        /// <summary>
        /// 百货中央厨房开启负单减库存逻辑
        /// </summary>
        public bool IsReverseQty
        {
            // Read-only and recomputed from ReverseQty.
            get
            {
                // True only when ReverseQty is exactly "1".
                bool isReverseQty = false;
                if (!string.IsNullOrEmpty(this.ReverseQty) && this.ReverseQty.Equals("1")) isReverseQty = true;
                // For example "1" returns true and "0" returns false.
                return isReverseQty;
            }
        }

        /// <summary>
        /// 是否开启累加重量
        /// </summary>
        public string AddWeight { get; set; }
        /// <summary>
        /// 是否开启累加重量
        /// </summary>
        public bool IsAddWeight
        {
            // Read-only and recomputed from AddWeight.
            get
            {
                // True only when AddWeight is exactly "1".
                bool isAddWeight = false;
                if (!string.IsNullOrEmpty(this.AddWeight) && this.AddWeight.Equals("1")) isAddWeight = true;
                // For example "1" returns true and "" returns false.
                return isAddWeight;
            }
        }

        /// <summary>
        /// 显示库存
        /// </summary>
        public string ShowStock { get; set; }
        /// <summary>
        /// 是否显示库存
        /// </summary>
        public bool IsShowStock
        {
            // Read-only and recomputed from ShowStock.
            get
            {
                // True only when ShowStock is exactly "1".
                bool isShowStock = false;
                if (!string.IsNullOrEmpty(this.ShowStock) && this.ShowStock.Equals("1")) isShowStock = true;
                // For example "1" returns true and null returns false.
                return isShowStock;
            }
        }

        /// <summary>
        /// 开启选中开启数量合并相加
        /// </summary>
        public string ItemSelectUpdateQty { get; set; }
        /// <summary>
        /// 开启选中开启数量合并相加
        /// </summary>
        public bool IsItemSelectUpdateQty
        {
            // Read-only and recomputed from ItemSelectUpdateQty.
            get
            {
                // True only when ItemSelectUpdateQty is exactly "1".
                bool isItemSelectUpdateQty = false;
                if (!string.IsNullOrEmpty(this.ItemSelectUpdateQty) && this.ItemSelectUpdateQty.Equals("1")) isItemSelectUpdateQty = true;
                // For example "1" returns true and "0" returns false.
                return isItemSelectUpdateQty;
            }
        }

        /// <summary>
        /// 开启客屏转繁体
        /// </summary>
        public string SimplifiedToTraditional { get; set; }

        /// <summary>
        /// 开启客屏转繁体
        /// </summary>
        public bool IsSimplifiedToTraditional
        {
            // Read-only and recomputed from SimplifiedToTraditional.
            get
            {
                // True only when SimplifiedToTraditional is exactly "1".
                bool isSimplifiedToTraditional = false;
                if (!string.IsNullOrEmpty(this.SimplifiedToTraditional) && this.SimplifiedToTraditional.Equals("1")) isSimplifiedToTraditional = true;
                // For example "1" returns true and null returns false.
                return isSimplifiedToTraditional;
            }
        }

        /// <summary>
        /// 折扣隐藏
        /// </summary>
        public string HideGridDisCount
        {
            // Public-field pass-through.
            get { return this._hideGridDisCount; }
            set { this._hideGridDisCount = value; }
        }

        /// <summary>
        /// 跟随销售邮寄
        /// </summary>
        public string FollowSalesMaiLing
        {
            // Public-field pass-through.
            get { return this._followSalesMaiLing; }
            set { this._followSalesMaiLing = value; }
        }

        /// <summary>
        /// 登陆上传toP
        /// </summary>
        public string LoginUpIndustry
        {
            // Public-field pass-through.
            get { return this._loginUpIndustry; }
            set { this._loginUpIndustry = value; }
        }

        /// <summary>
        /// 会员支付免密
        /// </summary>
        public string IsOpenCustPayNoneedPwd
        {
            // Reads _isOpenCustPayNoNeedPwd.
            get { return this._isOpenCustPayNoNeedPwd; }
            set { this._isOpenCustPayNoNeedPwd = value; }
        }

        /// <summary>
        /// 展示开钱箱
        /// </summary>
        public string IsShowOpenMoney
        {
            // Public-field pass-through.
            get { return this._isShowOpenMoney; }
            set { this._isShowOpenMoney = value; }
        }

        /// <summary>
        /// 点击加减分
        /// </summary>
        public string AddReducePoint
        {
            // Public-field pass-through.
            get { return this._addReducePoint; }
            set { this._addReducePoint = value; }
        }

        /// <summary>
        /// 是否打印食品详细称重
        /// </summary>
        public string PrintWeightFormatting
        {
            // Public-field pass-through.
            get { return this._printWeightFormatting; }
            set { this._printWeightFormatting = value; }
        }

        /// <summary>
        /// 云闪付支付是否开钱箱
        /// </summary>
        public string YdPayOpenCash
        {
            // Public-field pass-through.
            get { return this._ydPayOpenCash; }
            set { this._ydPayOpenCash = value; }
        }

        /// <summary>
        /// 功能展示选项设置
        /// </summary>
        public string SetShowFunction
        {
            // Public-field pass-through.
            get { return this._setShowFunction; }
            set { this._setShowFunction = value; }
        }

        /// <summary>
        /// 计算毛重的商品类型
        /// </summary>
        public string GrossWeightTypeList
        {
            // List text.
            get { return this._grossWeightTypeList; }
            set { this._grossWeightTypeList = value; }
        }

        /// <summary>
        /// 定制小票充值选择不支付
        /// </summary>
        public string CustRechargeNoPay
        {
            // Public-field pass-through.
            get { return this._custRechargeNoPay; }
            set { this._custRechargeNoPay = value; }
        }

        /// <summary>
        /// 小票打印报表
        /// </summary>
        public string PrintSalesReport
        {
            // Reads _printSalseReport.
            get { return this._printSalseReport; }
            set { this._printSalseReport = value; }
        }

        /// <summary>
        /// 购物卡小票打印隐藏后面编码
        /// </summary>
        public string PrtCardBuyPrintHideCode
        {
            // Public-field pass-through.
            get { return this._prtCardBuyPrintHideCode; }
            set { this._prtCardBuyPrintHideCode = value; }
        }

        /// <summary>
        /// 定制售卡播吧微信支付宝收款码
        /// </summary>
        public string ShowWxZfbPayCode
        {
            // Public-field pass-through.
            get { return this._showWxZfbPayCode; }
            set { this._showWxZfbPayCode = value; }
        }

        /// <summary>
        /// 定制现金展示金额
        /// </summary>
        public string ShowXJPayVoiceAmt
        {
            // Reads _showXJPayVoice.
            get { return this._showXJPayVoice; }
            set { this._showXJPayVoice = value; }
        }

        /// <summary>
        /// 开启挂起单打印
        /// </summary>
        public string IsCloseLoadPayAmt { get; set; }

        /// <summary>
        /// 打印机兼容模式
        /// </summary>
        public string LabelCompatibleMode
        {
            // Public-field pass-through.
            get { return this._labelCompatibleMode; }
            set { this._labelCompatibleMode = value; }
        }

        /// <summary>
        /// 打印旋转180逆时针
        /// </summary>
        public string YKMYJRotate180
        {
            // Public-field pass-through.
            get { return this._YKMYJRotate180; }
            set { this._YKMYJRotate180 = value; }
        }

        /// <summary>
        /// 商品标签打印机兼容模式
        /// </summary>
        public string TagLabelCompatibleMode
        {
            // Independent of LabelCompatibleMode.
            get { return this._tagLabelCompatibleMode; }
            set { this._tagLabelCompatibleMode = value; }
        }
        /// <summary>
        /// 预包标签打印机兼容模式
        /// </summary>
        public string PrepackLabelCompatibleMode
        {
            // Public-field pass-through.
            get { return this._prepackLabelCompatibleMode; }
            set { this._prepackLabelCompatibleMode = value; }
        }
        /// <summary>
        /// 金额标签打印机兼容模式 
        /// </summary>
        public string AmtLabelCompatibleMode
        {
            // Public-field pass-through.
            get { return this._amtLabelCompatibleMode; }
            set { this._amtLabelCompatibleMode = value; }
        }

        /// <summary>
        /// 收银台本地化日志
        /// </summary>
        public string MainLogoFilePath
        {
            // Path text.
            get { return this._mainLogoFilePath; }
            set { this._mainLogoFilePath = value; }
        }

        /// <summary>
        /// 开启商品下载条码转项目
        /// </summary>
        public string IsOpenUpItemDownBarCode
        {
            // Public-field pass-through.
            get { return this._isOpenUpItemDownBarCode; }
            set { this._isOpenUpItemDownBarCode = value; }
        }

        /// <summary>
        /// 下载条码是否下载项目拼音
        /// </summary>
        public string DownPyCode { get; set; }

        /// <summary>
        /// 下载条码是否下载项目拼音
        /// </summary>
        public bool IsDownPyCode
        {
            // Read-only and recomputed from DownPyCode.
            get
            {
                // True only when DownPyCode is exactly "1".
                bool pycode = false;
                if (!string.IsNullOrEmpty(this.DownPyCode) && this.DownPyCode.Equals("1")) pycode = true;
                // For example "1" returns true and "0" returns false.
                return pycode;
            }
        }

        /// <summary>
        /// 上传非码规则到下载条码
        /// </summary>
        public string UpItemDownBarCodeList
        {
            // List text.
            get { return this._upItemDownBarCodeList; }
            set { this._upItemDownBarCodeList = value; }
        }

        /// <summary>
        /// 售卡方式是否切换
        /// </summary>
        public string SetCustomKeys
        {
            // Public-field pass-through.
            get { return this._setCustomKeys; }
            set { this._setCustomKeys = value; }
        }

        /// <summary>
        /// 开启大类折扣
        /// </summary>
        public string OpenItemCateDisCount
        {
            // Public-field pass-through.
            get { return this._openItemCateDisCount; }
            set { this._openItemCateDisCount = value; }
        }

        /// <summary>
        /// 开启大类折扣列表
        /// </summary>
        public string ItemCateDisCountList
        {
            // List text.
            get { return this._itemCateDisCountList; }
            set { this._itemCateDisCountList = value; }
        }

        /// <summary>
        /// 开启大类折扣覆盖
        /// </summary>
        public string NoCateDisCountCoverage
        {
            // This getter is what CateDisCoverage reads.
            get { return this._noCateDisCountCoverage; }
            set { this._noCateDisCountCoverage = value; }
        }

        /// <summary>
        /// 取餐号
        /// </summary>
        public string CallMeal
        {
            // Public-field pass-through.
            get { return this._callmeal; }
            set { this._callmeal = value; }
        }

        /// <summary>
        /// 品类折扣覆盖
        /// </summary>
        public bool CateDisCoverage
        {
            // Read-only and recomputed from NoCateDisCountCoverage.
            get
            {
                // Despite the "No" in the name of NoCateDisCountCoverage, a value of "1" makes
                // this flag true. Null or any other value gives false.
                bool isCateDisCount = false;
                if (!string.IsNullOrEmpty(this.NoCateDisCountCoverage) && this.NoCateDisCountCoverage.Equals("1")) isCateDisCount = true;
                // For example "1" returns true and "0" returns false.
                return isCateDisCount;
            }
        }

        /// <summary>
        /// 充值活动展示商品码
        /// </summary>   
        public string CustreChargeactItemIsShowCode
        {
            // Public-field pass-through.
            get { return this._custreChargeactItemIsShowCode; }
            set { this._custreChargeactItemIsShowCode = value; }
        }

        /// <summary>
        /// 开启POS主屏页面
        /// </summary>
        public string IsOpenUpScreenMain
        {
            // Public-field pass-through.
            get { return this._isOpenUpScreenMain; }
            set { this._isOpenUpScreenMain = value; }
        }

        /// <summary>
        /// 开启本机自动登陆
        /// </summary>
        public string IsOpenAutoLogin
        {
            // Public-field pass-through.
            get { return this._isOpenAutoLogin; }
            set { this._isOpenAutoLogin = value; }
        }

        /// <summary>
        /// 自动登陆的密码
        /// </summary>
        public string AutoLoginPassword
        {
            // Stored as given.
            get { return this._autoLoginPassword; }
            set { this._autoLoginPassword = value; }
        }

        /// <summary>
        /// 服装开启pos主屏创建称重销售服务项目
        /// </summary>
        public string IsClothingLoadMsMain
        {
            // Public-field pass-through.
            get { return this._isClothingLoadMsMain; }
            set { this._isClothingLoadMsMain = value; }
        }

        /// <summary>
        /// 充值上限金额
        /// </summary>
        public decimal CustRechargeUpperlimitPrice
        {
            // Decimal pass-through over a public field.
            get { return this._custRechargeUpperlimitPrice; }
            set { this._custRechargeUpperlimitPrice = value; }
        }

        /// <summary>
        /// 下载并打印商品标签
        /// </summary>
        public string DownPrintItemLabelRuiLang
        {
            // Private-field pass-through.
            get { return this._downPrintItemLabelRuiLang; }
            set { this._downPrintItemLabelRuiLang = value; }
        }

        /// <summary>
        /// 每张标签打印的格子数
        /// </summary>
        public string ItemLabelPrintCell
        {
            // Count kept as text.
            get { return this._itemLabelPrintCell; }
            set { this._itemLabelPrintCell = value; }
        }

        /// <summary>
        /// 每张标签打印的格子数
        /// </summary>
        public string PrintItemLabelJsonList
        {
            // List text, not parsed here.
            get { return this._printItemLabelJsonList; }
            set { this._printItemLabelJsonList = value; }
        }
        /// <summary>
        /// 安卓商品条码小票全部打印开关
        /// </summary>
        public string AndroidOpenRepeatPrint
        {
            // Private-field pass-through.
            get { return this._androidOpenRepeatPrint; }
            set { this._androidOpenRepeatPrint = value; }
        }

        /// <summary>
        /// 开启播放tips语音时间设置
        /// </summary>
        public string PayVoicePlayingTime { get; set; }

        /// <summary>
        /// 开启设置播放比例 相对播放比例
        /// </summary>
        public string PayPlayVoiceVolume { get; set; }
        
        /// <summary>
        ///音量输入设备1（只作为参考，目前默认使用这个）
        /// </summary>
        public string VolumeInputDevices
        {
            // Private-field pass-through.
            get { return this._volumeInputDevices; }
            set { this._volumeInputDevices = value; }
        }

        /// <summary>
        /// 开启全局标签折扣/让类型
        /// 实体配置项：SET_DEDUCT_TYPE_EFFECT_PRICE
        /// 开启标签折让类型
        /// </summary>
        public bool OpenSetDeductType
        {
            // Public bool pass-through that is false until set.
            get { return this._openSetDeductType; }
            set { this._openSetDeductType = value; }
        }

        /// <summary>
        /// 标签类型
        /// 实体配置项：SET_DEDUCT_TYPE_EFFECT_PRICE_TYPE
        /// 标签折让类型
        /// </summary>
        public string DeductType
        {
            // Type text.
            get { return this._deductType; }
            set { this._deductType = value; }
        }

        /// <summary>
        /// 标签折让类型的值
        /// 实体配置项：SET_DEDUCT_TYPE_EFFECT_PRICE_VALUE
        /// 标签折让类型的值
        /// </summary>
        public string DeductValue
        {
            // Value text.
            get { return this._deductValue; }
            set { this._deductValue = value; }
        }

        /// <summary>
        /// 开启其他会员支付
        /// 实体配置项：OPEN_OTHER_CUST_PAY_STR
        /// 开启其他会员卡支付
        /// </summary>
        public bool OpenOtherCustPay
        {
            // Public bool pass-through that is false until set.
            get { return this._openOtherCustPay; }
            set { this._openOtherCustPay = value; }
        }

        /// <summary>
        /// 瓦工驱动快递打印
        /// </summary>
        public string WMPrintTypeDrive
        {
            // Public-field pass-through.
            get { return this._WMPrintTypeDrive; }
            set { this._WMPrintTypeDrive = value; }
        }
        /// <summary>
        /// 关闭票据二维码
        /// 实体配置项：CLOSE_TICKET_SELECT
        /// </summary>
        public string closeTicket
        {
            // Lower-case property name over _closeTicket.
            get { return this._closeTicket; }
            set { this._closeTicket = value; }
        }
        /// <summary>
        /// 收银台自动登录用户
        /// 实体配置项：ZIDONGUSER_SELECT
        /// </summary>
        public string ziDongUserTicket
        {
            // Lower-case property name over _ziDongUserTicket.
            get { return this._ziDongUserTicket; }
            set { this._ziDongUserTicket = value; }
        }
        /// <summary>
        /// 是否开启商品种类
        /// 实体配置项：IS_OPEN_NO_CODEITEM_IS_WEIGHT
        /// </summary>
        public string IsOpenNoCodeItemIsWeight
        {
            // Public-field pass-through.
            get { return this._isOpenNoCodeItemIsWeight; }
            set { this._isOpenNoCodeItemIsWeight = value; }
        }
        /// <summary>
        /// 额外项目称重品类合并配置 1固定品类 2新增品类 3固定门店 4新增门店
        /// </summary>
        public string NoCodeMerger { get; set; }
        /// <summary>
        /// 额外项目称重品类合并配置
        /// </summary>
        public bool IsNoCodeMerger
        {
            // Read-only and recomputed from NoCodeMerger.
            get
            {
                // Only "1" counts as enabled. The other codes "2", "3" and "4" listed in
                // NoCateMerger's description all give false here.
                bool isNoCodeMerger = false;
                if (!string.IsNullOrEmpty(this.NoCodeMerger) && this.NoCodeMerger.Equals("1")) isNoCodeMerger = true;
                // For example "1" returns true and "3" returns false.
                return isNoCodeMerger;
            }
        }
        /// <summary>
        /// 销售条码称重打印到条码的价格
        /// </summary>
        public string PrintSaleCode { get; set; }
        /// <summary>
        /// 销售条码称重打印到条码的价格
        /// </summary>
        public bool IsPrintSaleCode
        {
            // Read-only and recomputed from PrintSaleCode.
            get
            {
                // True only when PrintSaleCode is exactly "1".
                bool isPrintSaleCode = false;
                if (!string.IsNullOrEmpty(this.PrintSaleCode) && this.PrintSaleCode.Equals("1")) isPrintSaleCode = true;
                // For example "1" returns true and null returns false.
                return isPrintSaleCode;
            }
        }
        /// <summary>
        /// 云价签重做打印方式
        /// </summary>
        public string YunPrintNew { get; set; }
        /// <summary>
        /// 开启新方式打印，即调用第二个云价打印
        /// </summary>
        public bool IsYunPrintNew
        {
            // Read-only and recomputed from YunPrintNew.
            get
            {
                // True only when YunPrintNew is exactly "1".
                bool isYunPrintNew = false;
                if (!string.IsNullOrEmpty(this.YunPrintNew) && this.YunPrintNew.Equals("1")) isYunPrintNew = true;
                // For example "1" returns true and "0" returns false.
                return isYunPrintNew;
            }
        }
        /// <summary>
        /// 金额+1:无需修改以前价签标签数
        /// </summary>
        public int LabelValue { get; set; }
        /// <summary>
        /// 本机支付收完款弹框内容是否造成本机打印
        /// </summary>
        public string checkPayPlug { get; set; }
        /// <summary>
        /// 是否需要勾选导购自动关联
        /// </summary>
        public string ExSelectMan { get; set; }
        /// <summary>
        /// 是否需要勾选导购自动关联
        /// </summary>
        public bool IsSelectMan
        {
            // Read-only and recomputed from ExSelectMan.
            get
            {
                // The default is true, so auto-association stays on when ExSelectMan is missing.
                bool isSelectManl = true;
                // Only the exact text "0" turns it off. Null, empty or "1" keep it on.
                if (!string.IsNullOrEmpty(this.ExSelectMan) && this.ExSelectMan.Equals("0")) isSelectManl = false;
                // For example "0" returns false, while "1" or null return true.
                return isSelectManl;
            }
        }
        /// <summary>
        /// 取货判定
        /// </summary>
        public string TakeOper { get; set; }
        /// <summary>
        ///是否及允许班组长登陆
        /// </summary>
        public string AllowParentLogin { get; set; }
        /// <summary>
        ///是否及允许班组长登陆
        /// </summary>
        public bool IsAllowParentLogin
        {
            // Read-only and recomputed from AllowParentLogin.
            get
            {
                // True only when AllowParentLogin is exactly "1".
                bool isAllowParentLogin = false;
                if (!string.IsNullOrEmpty(this.AllowParentLogin) && this.AllowParentLogin.Equals("1")) isAllowParentLogin = true;
                // For example "1" returns true and "" returns false.
                return isAllowParentLogin;
            }
        }
        /// <summary>
        /// 图片拉伸(例如一般都是N张) 
        /// </summary>
        public string StretchImage { get; set; }
        /// <summary>
        /// 图片拉伸(例如一般都是N张) 
        /// </summary>
        public bool IsStretchImage
        {
            // Read-only and recomputed from StretchImage.
            get
            {
                // True only when StretchImage is exactly "1".
                bool isStretchImage = false;
                if (!string.IsNullOrEmpty(this.StretchImage) && this.StretchImage.Equals("1")) isStretchImage = true;
                // For example "1" returns true and null returns false.
                return isStretchImage;
            }
        }
        /// <summary>
        /// 条码查询
        /// </summary>
        public string BarQueryCt { get; set; }
        /// <summary>
        /// 开启条码查询
        /// </summary>
        public bool BarQueryFlag
        {
            // Read-only and recomputed from BarQueryCt.
            get
            {
                // True only when BarQueryCt is exactly "1". BarQueryTime is separate and is not
                // checked here.
                bool barQueryFlag = false;
                if (!string.IsNullOrEmpty(this.BarQueryCt) && this.BarQueryCt.Equals("1")) barQueryFlag = true;
                // For example "1" returns true and "0" returns false.
                return barQueryFlag;
            }
        }
        /// <summary>
        /// 开启值无变化给秤传值的时间
        /// </summary>
        public int BarQueryTime { get; set; }

        #endregion
    }
}
