/*
 * Gathers hardware connection settings into one HardwareSettingMaster and writes them back, using
 * two stores: static ParamDAL properties and parameter rows fetched through ParamBLL. On read,
 * most values fall back to a fixed default when they are null or empty, and the two stores fill
 * disjoint groups of fields. GetHWSetingModel loads rows of the model's default ParamType and
 * passes them to GetHWSetingModelByParam, which copies fields from GetElecSettingModel. The save
 * methods either assign ParamDAL properties inside a try/catch that returns false, or build one
 * UpdateCommand per key and run the whole list through a single ExecuteSqlTran call. The class is
 * a lazily created singleton reached through GetInstance.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;

using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// Besides the singleton reference it holds no fields, so nothing is cached between calls.
    /// Every read goes back to ParamDAL and the parameter table.
    /// </summary>
    public class HardwareSettingBLL
    {
        /// <summary>
        /// Set by the first GetInstance call and returned by every later one.
        /// </summary>
        private static HardwareSettingBLL instance;

        /// <summary>
        /// Because the constructor is private, GetInstance is the only way to get an instance from
        /// outside the class.
        /// </summary>
        private HardwareSettingBLL() { }

        /// <summary>
        /// The first call creates the instance and every later call returns that same object.
        /// </summary>
        public static HardwareSettingBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new HardwareSettingBLL();
            }
            return instance;
        }

        /// <summary>
        /// 获取使用硬件设置
        /// </summary>
        /// <returns>硬件设置</returns>
        public HardwareSettingMaster GetHWSetingModel()
        {
            // A fresh model is made only to read the ParamType value its constructor sets. That
            // value becomes the query filter, and this model is not returned.
            HardwareSettingMaster model = new HardwareSettingMaster();
            // The filter goes to GetModelList as a SQL fragment plus a bound parameter, so the
            // type value is never spliced into the SQL text.
            string strWhere = " AND ParamType=@ParamType ";
            SQLiteParameter[] parameters = {
                                     new SQLiteParameter("@ParamType", System.Data.DbType.String,50),};
            // Whatever ParamType the HardwareSettingMaster constructor assigns decides which rows
            // come back here.
            parameters[0].Value = model.ParamType;

            // This is the first of two table queries per call. GetElecSettingModel, reached
            // through GetHWSetingModelByParam, queries again with the fixed type
            // "HardwareSetting".
            List<ParamMaster> lstParam = ParamBLL.GetInstance().GetModelList(strWhere, parameters);            

            // Control passes on with the fetched rows. The rows themselves are not inspected
            // beyond their count.
            return GetHWSetingModelByParam(lstParam);
        }

        /// <summary>
        /// 根据参数获取使用硬件设置
        /// </summary>
        /// <param name="lst">设置参数</param>
        /// <returns>硬件设置</returns>
        public HardwareSettingMaster GetHWSetingModelByParam(List<ParamMaster> lst)
        {
            // This model is returned as is for a null or empty list. Callers then get only the
            // constructor's values, not the fallbacks GetElecSettingModel applies.
            HardwareSettingMaster model = new HardwareSettingMaster();

            if (lst == null)
            {
                return model;
            }

            // Count is never negative, so this matches only an empty list.
            if (lst.Count <= 0)
            {
                return model;
            }

            // The list only decides whether the model gets filled. The values themselves are read
            // again from local settings and the table in GetElecSettingModel. Only the fields
            // copied below reach the result.
            HardwareSettingMaster electricScalModel = GetElecSettingModel();

            // Fields are copied one by one. A field added to HardwareSettingMaster and filled in
            // GetElecSettingModel does not reach callers of this method until a matching line is
            // added here.
            model.LinkElecScale = electricScalModel.LinkElecScale;
            model.LinkElecBrand = electricScalModel.LinkElecBrand;
            model.LinkElecScalePort = electricScalModel.LinkElecScalePort;
            model.LinkElecScaleBaudRate = electricScalModel.LinkElecScaleBaudRate;
            model.LinkElecScaleXS = electricScalModel.LinkElecScaleXS;
            model.LinkElecAccum = electricScalModel.LinkElecAccum;
            model.LinkElecOpenWin = electricScalModel.LinkElecOpenWin;
            model.LinkElecAutoConfirm = electricScalModel.LinkElecAutoConfirm;
            model.LinkElecScaleTransType = electricScalModel.LinkElecScaleTransType;
            model.LinkElecTimeInterval = electricScalModel.LinkElecTimeInterval;
            model.LinkElecPrefixItem = electricScalModel.LinkElecPrefixItem;
            model.LinkElecBarRule = electricScalModel.LinkElecBarRule;
            model.LinkElecJEPlace = electricScalModel.LinkElecJEPlace;
            model.LinkElecZLPlace = electricScalModel.LinkElecZLPlace;
            model.LinkElecJEPlaceS = electricScalModel.LinkElecJEPlaceS;
            model.LinkElecZLPlaceS = electricScalModel.LinkElecZLPlaceS;
            model.LinkElecDiscount = electricScalModel.LinkElecDiscount;
            model.LinkStableWeight = electricScalModel.LinkStableWeight;

            // LinkChannel has no fallback in GetElecSettingModel, so it may arrive here as null.
            model.LinkChannel = electricScalModel.LinkChannel;
            model.LinkDownSpecialPrice = electricScalModel.LinkDownSpecialPrice;
            model.LinkElecNsPrice = electricScalModel.LinkElecNsPrice;
            model.LinkElecCustPrice = electricScalModel.LinkElecCustPrice;
            model.LinkElecPrcRound = electricScalModel.LinkElecPrcRound;
            model.LinkUsePcsDecimal = electricScalModel.LinkUsePcsDecimal;

            // These controller fields carry the same fallbacks as GetDemagnetizingSettingModel,
            // since both read the same ParamDAL properties.
            model.LinkXcIsOpenDemagnetizing = electricScalModel.LinkXcIsOpenDemagnetizing;
            model.LinkXcControllerType = electricScalModel.LinkXcControllerType;
            model.LinkXcPort = electricScalModel.LinkXcPort;
            model.LinkXcBaudrate = electricScalModel.LinkXcBaudrate;
            model.LinkXcConnectTime = electricScalModel.LinkXcConnectTime;
            model.LinkXcScanDegen = electricScalModel.LinkXcScanDegen;

            // From here on, the values come from the parameter-row stage of GetElecSettingModel.
            // If that query found no rows, they hold constructor defaults.
            model.LinkUseBarCodeAmt = electricScalModel.LinkUseBarCodeAmt;

            // LinkElecIsRGW is written by SaveOtherSettingMaster; the two keys after it are
            // written by SaveElecSettingMaster.
            model.LinkElecIsRGW = electricScalModel.LinkElecIsRGW;
            model.LinkElecJeMult = electricScalModel.LinkElecJeMult;
            model.Link18UseAmtQty = electricScalModel.Link18UseAmtQty;
            model.Link18UsePriceQty = electricScalModel.Link18UsePriceQty;


            model.LinkUseItemPrice = electricScalModel.LinkUseItemPrice;

            // Cash box and customer screen values are stored in the table by SaveHWSettingMaster.
            model.LinkCashBox = electricScalModel.LinkCashBox;
            model.LinkCashBoxInst = electricScalModel.LinkCashBoxInst;
            model.LinkCashBoxType = electricScalModel.LinkCashBoxType;
            model.LinkCustScreen = electricScalModel.LinkCustScreen;
            model.LinkCustScreenPort = electricScalModel.LinkCustScreenPort;
            model.LinkCustScreenBaudRate = electricScalModel.LinkCustScreenBaudRate;

            // LED values come from ParamDAL and are written back by SaveWeightLedSetting.
            model.IsOpenLed = electricScalModel.IsOpenLed;
            model.LedBrand = electricScalModel.LedBrand;
            model.LedScalePort = electricScalModel.LedScalePort;
            model.LedBaudRate = electricScalModel.LedBaudRate;
            model.LedStunt = electricScalModel.LedStunt;
            model.LedWidth = electricScalModel.LedWidth;
            model.Ledheight = electricScalModel.Ledheight;
            model.LedVelocity = electricScalModel.LedVelocity;

            // Fields not copied above, such as LastUpdateBy and ParamType, keep the values set by
            // the HardwareSettingMaster constructor.
            return model;
        }

        /// <summary>
        /// 获取电子称联接硬件设置
        /// </summary>
        /// <returns>硬件设置</returns>
        public HardwareSettingMaster GetElecSettingModel()
        {
            // The model is built in two stages: first from ParamDAL properties, then from
            // parameter rows of type "HardwareSetting". The stages set disjoint fields, and an
            // exception in the first stage ends the method before the query runs.
            HardwareSettingMaster model = new HardwareSettingMaster();
            // Only the exact lowercase text "true" enables the scale; "True", "Y" or any other
            // text gives false. SaveElecSetting writes exactly "true" or "false", so its output
            // reads back correctly.
            model.LinkElecScale = string.IsNullOrEmpty(ParamDAL.LinkElecScale) ? false : ParamDAL.LinkElecScale.Equals("true") ? true : false;
            // An unset brand falls back to "AB". Any stored text is used unchanged.
            model.LinkElecBrand = string.IsNullOrEmpty(ParamDAL.LinkElecBrand) ? "AB" : ParamDAL.LinkElecBrand;
            // There is no fallback here. The port is copied as stored, so it may be null or empty;
            // the same holds for LinkChannel and LinkXcPort.
            model.LinkElecScalePort = ParamDAL.LinkElecScalePort;
            // int.Parse and decimal.Parse use the current culture and throw on text that is not a
            // number, so a bad stored value ends this method with an exception instead of a
            // fallback. Example: "9600" gives 9600, empty gives 9600, "96O0" throws
            // FormatException.
            model.LinkElecScaleBaudRate = string.IsNullOrEmpty(ParamDAL.LinkElecScaleBaudRate) ? 9600 : int.Parse(ParamDAL.LinkElecScaleBaudRate);
            // A missing factor means 1. SaveElecSetting stores decimal.ToString() under the
            // current culture, and decimal.Parse reads it back under the same culture.
            model.LinkElecScaleXS = string.IsNullOrEmpty(ParamDAL.LinkElecScaleXS) ? 1m : decimal.Parse(ParamDAL.LinkElecScaleXS);
            model.LinkElecAccum = string.IsNullOrEmpty(ParamDAL.LinkElecAccum) ? "N" : ParamDAL.LinkElecAccum;
            model.LinkElecOpenWin = string.IsNullOrEmpty(ParamDAL.LinkElecOpenWin) ? "N" : ParamDAL.LinkElecOpenWin;
            model.LinkElecAutoConfirm = string.IsNullOrEmpty(ParamDAL.LinkElecAutoConfirm) ? "N" : ParamDAL.LinkElecAutoConfirm;
            model.LinkElecScaleTransType = string.IsNullOrEmpty(ParamDAL.LinkElecScaleTransType) ? "AUTO" : ParamDAL.LinkElecScaleTransType;
            // An unset interval becomes 200. A stored value must be plain integer text, or
            // int.Parse throws.
            model.LinkElecTimeInterval = string.IsNullOrEmpty(ParamDAL.LinkElecTimeInterval) ? 200 : int.Parse(ParamDAL.LinkElecTimeInterval);
            // The flag-like scale fields (accumulate, open window, auto confirm, stable weight)
            // fall back to "N", and the transfer type to "AUTO".
            model.LinkStableWeight = string.IsNullOrEmpty(ParamDAL.LinkStableWeight) ? "N" : ParamDAL.LinkStableWeight;
            model.LinkChannel = ParamDAL.LinkChannel;

            // These fallbacks match GetDemagnetizingSettingModel. Change both together so the two
            // readers agree.
            model.LinkXcIsOpenDemagnetizing = string.IsNullOrEmpty(ParamDAL.LinkXcIsOpenDemagnetizing) ? "0" : ParamDAL.LinkXcIsOpenDemagnetizing.ToString();
            model.LinkXcControllerType = string.IsNullOrEmpty(ParamDAL.LinkXcControllerType) ? "LCUS-1" : ParamDAL.LinkXcControllerType;
            model.LinkXcPort = ParamDAL.LinkXcPort;
            model.LinkXcBaudrate = string.IsNullOrEmpty(ParamDAL.LinkXcBaudrate) ? "9600" : ParamDAL.LinkXcBaudrate;
            model.LinkXcConnectTime = string.IsNullOrEmpty(ParamDAL.LinkXcConnectTime) ? "5" : ParamDAL.LinkXcConnectTime;
            model.LinkXcScanDegen = string.IsNullOrEmpty(ParamDAL.LinkXcScanDegen) ? "0" : ParamDAL.LinkXcScanDegen;

            // The LED switch and brand fall back to "0". The baud rate stays text and falls back
            // to "57600".
            model.IsOpenLed = string.IsNullOrEmpty(ParamDAL.IsOpenLed) ? "0" : ParamDAL.IsOpenLed.ToString();
            model.LedBrand = string.IsNullOrEmpty(ParamDAL.LedBrand) ? "0" : ParamDAL.LedBrand.ToString();
            // Unlike the scale and controller ports, a null LED port is turned into an empty
            // string here.
            model.LedScalePort = string.IsNullOrEmpty(ParamDAL.LedScalePort) ? "" : ParamDAL.LedScalePort;
            model.LedBaudRate = string.IsNullOrEmpty(ParamDAL.LedBaudRate) ? "57600" : ParamDAL.LedBaudRate;
            // The numeric LED settings fall back to 0, 64, 16 and 10; otherwise they go through
            // int.Parse, matching the ToString calls in SaveWeightLedSetting.
            model.LedStunt = string.IsNullOrEmpty(ParamDAL.LedStunt) ? 0 : int.Parse(ParamDAL.LedStunt);
            model.LedWidth = string.IsNullOrEmpty(ParamDAL.LedWidth) ? 64 : int.Parse(ParamDAL.LedWidth);
            model.Ledheight = string.IsNullOrEmpty(ParamDAL.Ledheight) ? 16 : int.Parse(ParamDAL.Ledheight);
            model.LedVelocity = string.IsNullOrEmpty(ParamDAL.LedVelocity) ? 10 : int.Parse(ParamDAL.LedVelocity);
            //DB设置
            string strWhere = " AND ParamType=@ParamType ";
            // Unlike GetHWSetingModel, the type here is the fixed text "HardwareSetting".
            // SaveDownSpecialPrice and SaveOtherSettingMaster write that same type.
            SQLiteParameter[] parameters = { 
                                            new SQLiteParameter("@ParamType", System.Data.DbType.String,50),};
            parameters[0].Value = "HardwareSetting";
            // This second stage fills only fields that the ParamDAL stage above leaves alone.
            List<ParamMaster> lstParam = ParamBLL.GetInstance().GetModelList(strWhere, parameters);

            // With no rows, none of the fallbacks below apply and every table-backed field keeps
            // its constructor value. The fallbacks cover only a key missing from a non-empty
            // result.
            if (lstParam != null && lstParam.Count > 0)
            {
                // List.Find returns the first row whose key matches, so duplicate keys resolve by
                // list order; it returns null when the key is absent. Keys compare with ordinal,
                // case-sensitive string.Equals.
                ParamMaster lstLinkCashBox = lstParam.Find(p => p.ParamKey.Equals("LinkCashBox"));
                ParamMaster lstLinkCashBoxInst = lstParam.Find(p => p.ParamKey.Equals("LinkCashBoxInst"));
                ParamMaster lstLinkCustScreenPort = lstParam.Find(p => p.ParamKey.Equals("LinkCustScreenPort"));
                ParamMaster lstLinkCustScreen = lstParam.Find(p => p.ParamKey.Equals("LinkCustScreen"));
                ParamMaster lstLinkCashBoxType = lstParam.Find(p => p.ParamKey.Equals("LinkCashBoxType"));
                ParamMaster lstLinkCustScreenBaudRate= lstParam.Find(p => p.ParamKey.Equals("LinkCustScreenBaudRate"));
                ParamMaster lstLinkElecPrefixItem = lstParam.Find(p => p.ParamKey.Equals("LinkElecPrefixItem"));
                ParamMaster lstLinkElecBarRule = lstParam.Find(p => p.ParamKey.Equals("LinkElecBarRule"));
                ParamMaster lstLinkElecJEPlace = lstParam.Find(p => p.ParamKey.Equals("LinkElecJEPlace"));
                ParamMaster lstLinkElecZLPlace = lstParam.Find(p => p.ParamKey.Equals("LinkElecZLPlace"));
                ParamMaster lstLinkElecJEPlaceS = lstParam.Find(p => p.ParamKey.Equals("LinkElecJEPlaceS"));
                ParamMaster lstLinkElecZLPlaceS = lstParam.Find(p => p.ParamKey.Equals("LinkElecZLPlaceS"));
                ParamMaster lstLinkElecDiscount = lstParam.Find(p => p.ParamKey.Equals("LinkElecDiscount"));
                ParamMaster lstLinkDownSpecialPrice = lstParam.Find(p => p.ParamKey.Equals("LinkDownSpecialPrice"));
                ParamMaster lstLinkElecIsRGW = lstParam.Find(p => p.ParamKey.Equals("LinkElecIsRGW"));
                ParamMaster lstLinkUsePcsDecimal = lstParam.Find(p => p.ParamKey.Equals("LinkUsePcsDecimal"));
                ParamMaster lstLinkElecNsPrice = lstParam.Find(p => p.ParamKey.Equals("LinkElecNsPrice"));
                ParamMaster lstLinkElecCustPrice = lstParam.Find(p => p.ParamKey.Equals("LinkElecCustPrice"));
                ParamMaster lstLinkElecPrcRound = lstParam.Find(p => p.ParamKey.Equals("LinkElecPrcRound"));
                ParamMaster lstLinkUseBarCodeAmt = lstParam.Find(p => p.ParamKey.Equals("LinkUseBarCodeAmt"));
                ParamMaster lstLinkElecJeMult = lstParam.Find(p => p.ParamKey.Equals("LinkElecJeMult"));
                ParamMaster lstLink18UseAmtQty = lstParam.Find(p => p.ParamKey.Equals("Link18UseAmtQty"));
                ParamMaster lstLink18UsePriceQty = lstParam.Find(p => p.ParamKey.Equals("Link18UsePriceQty"));
                ParamMaster lstLinkUseItemPrice = lstParam.Find(p => p.ParamKey.Equals("LinkUseItemPrice"));

                // The cash box is on only for the exact value "Y", which SaveHWSettingMaster
                // writes. Null, empty, "y" or "N" all read as false.
                model.LinkCashBox = lstLinkCashBox == null ? false : string.IsNullOrEmpty(lstLinkCashBox.ParamValue) ? false : lstLinkCashBox.ParamValue.Equals("Y") ? true : false;
                // A missing row gives the fallback, but a row whose value is null gives an empty
                // string, and an empty value stays empty. Example: no LinkCustScreenPort row
                // yields "COM1", while a row with a null value yields "".
                model.LinkCashBoxInst = lstLinkCashBoxInst == null ? "27,112,0,128,128" : lstLinkCashBoxInst.ParamValue ?? "";
                model.LinkCustScreenPort = lstLinkCustScreenPort == null ? "COM1" : lstLinkCustScreenPort.ParamValue ?? "";

                // LinkCustScreen follows the same "Y"-only rule as LinkCashBox.
                model.LinkCustScreen = lstLinkCustScreen == null ? false : string.IsNullOrEmpty(lstLinkCustScreen.ParamValue) ? false : lstLinkCustScreen.ParamValue.Equals("Y") ? true : false;
                // LinkCashBoxType uses the same three-way rule: missing gives "1", null gives "",
                // and other text is kept.
                model.LinkCashBoxType = lstLinkCashBoxType == null ? "1" : lstLinkCashBoxType.ParamValue ?? "";
                
                // A missing row gives 2400. Otherwise DataParse.GetInt converts the stored text,
                // and a null value is passed as an empty string.
                model.LinkCustScreenBaudRate = lstLinkCustScreenBaudRate == null ? 2400 : DataParse.GetInt(lstLinkCustScreenBaudRate.ParamValue ?? "");
                // From here on, a missing row, a null value and an empty value all give the same
                // fallback. Example: a LinkElecPrefixItem row holding "" reads as "21", as does no
                // row at all.
                model.LinkElecPrefixItem = lstLinkElecPrefixItem == null ? "21" : string.IsNullOrEmpty(lstLinkElecPrefixItem.ParamValue) ? "21" : lstLinkElecPrefixItem.ParamValue; 
                // The bar rule falls back to the pattern shown and is otherwise used exactly as
                // stored.
                model.LinkElecBarRule = lstLinkElecBarRule == null ? "FFWWWWWEEEEEC" : string.IsNullOrEmpty(lstLinkElecBarRule.ParamValue) ? "FFWWWWWEEEEEC" : lstLinkElecBarRule.ParamValue; 
                model.LinkElecDiscount = lstLinkElecDiscount == null ? "0" : string.IsNullOrEmpty(lstLinkElecDiscount.ParamValue) ? "0" : lstLinkElecDiscount.ParamValue;
                model.LinkUseBarCodeAmt = lstLinkUseBarCodeAmt == null ? "1" : string.IsNullOrEmpty(lstLinkUseBarCodeAmt.ParamValue) ? "1" : lstLinkUseBarCodeAmt.ParamValue;
                model.Link18UseAmtQty = lstLink18UseAmtQty == null ? "0" : string.IsNullOrEmpty(lstLink18UseAmtQty.ParamValue) ? "0" : lstLink18UseAmtQty.ParamValue;
                model.Link18UsePriceQty = lstLink18UsePriceQty == null ? "0" : string.IsNullOrEmpty(lstLink18UsePriceQty.ParamValue) ? "0" : lstLink18UsePriceQty.ParamValue;
                model.LinkUseItemPrice = lstLinkUseItemPrice == null ? "0" : string.IsNullOrEmpty(lstLinkUseItemPrice.ParamValue) ? "0" : lstLinkUseItemPrice.ParamValue;

                // GetIntValue converts the stored text. The amount place values fall back to 100
                // and the weight place values to 1000, both for the normal and the S variants.
                model.LinkElecJEPlace = lstLinkElecJEPlace == null ? 100 : string.IsNullOrEmpty(lstLinkElecJEPlace.ParamValue) ? 100 : lstLinkElecJEPlace.ParamValue.GetIntValue();
                model.LinkElecZLPlace = lstLinkElecZLPlace == null ? 1000 : string.IsNullOrEmpty(lstLinkElecZLPlace.ParamValue) ? 1000 : lstLinkElecZLPlace.ParamValue.GetIntValue();
                model.LinkElecJEPlaceS = lstLinkElecJEPlaceS == null ? 100 : string.IsNullOrEmpty(lstLinkElecJEPlaceS.ParamValue) ? 100 : lstLinkElecJEPlaceS.ParamValue.GetIntValue();
                model.LinkElecZLPlaceS = lstLinkElecZLPlaceS == null ? 1000 : string.IsNullOrEmpty(lstLinkElecZLPlaceS.ParamValue) ? 1000 : lstLinkElecZLPlaceS.ParamValue.GetIntValue();
                // These switch-like values stay text; the fallback is "0", except "1" for
                // LinkElecNsPrice and LinkUseBarCodeAmt.
                model.LinkDownSpecialPrice = lstLinkDownSpecialPrice == null ? "0" : string.IsNullOrEmpty(lstLinkDownSpecialPrice.ParamValue) ? "0" : lstLinkDownSpecialPrice.ParamValue;
                // Only this key uses IsNullOrWhiteSpace, so a value of spaces also reads as "0".
                // SaveOtherSettingMaster is its writer.
                model.LinkElecIsRGW = lstLinkElecIsRGW == null ? "0" : string.IsNullOrWhiteSpace(lstLinkElecIsRGW.ParamValue) ? "0" : lstLinkElecIsRGW.ParamValue;
                model.LinkUsePcsDecimal = lstLinkUsePcsDecimal == null ? "0" : string.IsNullOrEmpty(lstLinkUsePcsDecimal.ParamValue) ? "0" : lstLinkUsePcsDecimal.ParamValue;
                model.LinkElecNsPrice = lstLinkElecNsPrice == null ? "1" : string.IsNullOrEmpty(lstLinkElecNsPrice.ParamValue) ? "1" : lstLinkElecNsPrice.ParamValue;
                model.LinkElecCustPrice = lstLinkElecCustPrice == null ? "0" : string.IsNullOrEmpty(lstLinkElecCustPrice.ParamValue) ? "0" : lstLinkElecCustPrice.ParamValue;
                // Rounding falls back to 2 when the row is missing or empty.
                model.LinkElecPrcRound = lstLinkElecPrcRound == null ? 2 : string.IsNullOrEmpty(lstLinkElecPrcRound.ParamValue) ? 2 : lstLinkElecPrcRound.ParamValue.GetIntValue();

                // LinkElecJeMult falls back to 1. SaveElecSettingMaster writes it together with a
                // StoreId.
                model.LinkElecJeMult = lstLinkElecJeMult == null ? 1 : string.IsNullOrEmpty(lstLinkElecJeMult.ParamValue) ? 1 : lstLinkElecJeMult.ParamValue.GetIntValue();
            }

            // Fields of groups whose source had nothing stored hold their fallbacks, or
            // constructor values when the row query returned nothing.
            return model;
        }

        /// <summary>
        /// 保存电子称联接设置
        /// </summary>
        /// <param name="obj">硬件obj</param>
        /// <returns>保存结果</returns>
        public bool SaveElecSetting(HardwareSettingMaster obj)
        {
            // This writes straight to ParamDAL properties, which GetElecSettingModel reads back;
            // no database command is built. Any exception, such as from a null obj, becomes false,
            // but properties assigned before the exception keep their new values.
            try
            {

                // The flag is stored as "true" or "false", the exact text GetElecSettingModel
                // tests for. SaveHWSettingMaster stores the same setting in the parameter table as
                // "Y" or "N".
                ParamDAL.LinkElecScale = obj.LinkElecScale.Equals(true) ? "true" : "false";
                ParamDAL.LinkElecBrand = obj.LinkElecBrand;
                ParamDAL.LinkElecScalePort = obj.LinkElecScalePort;
                // Numbers are stored with ToString and parsed back with int.Parse or decimal.Parse
                // on read.
                ParamDAL.LinkElecScaleBaudRate = obj.LinkElecScaleBaudRate.ToString();
                ParamDAL.LinkElecScaleXS = obj.LinkElecScaleXS.ToString();
                ParamDAL.LinkElecAccum = obj.LinkElecAccum;
                ParamDAL.LinkElecOpenWin = obj.LinkElecOpenWin;
                ParamDAL.LinkElecAutoConfirm = obj.LinkElecAutoConfirm;
                ParamDAL.LinkElecScaleTransType = obj.LinkElecScaleTransType;
                ParamDAL.LinkElecTimeInterval = obj.LinkElecTimeInterval.ToString();
                ParamDAL.LinkStableWeight = obj.LinkStableWeight;
                // String fields pass through unchanged. An empty string saved here reads back as
                // that field's fallback.
                ParamDAL.LinkChannel = obj.LinkChannel;
            }
            catch
            {
                return false;
            }

            // The method returns true only when every assignment above completed.
            return true;

        }

        #region 蓝光除磁仪

        /// <summary>
        /// 获取除磁仪联接硬件设置
        /// </summary>
        /// <returns>硬件设置</returns>
        public HardwareSettingMaster GetDemagnetizingSettingModel()
        {
            // This shares its ParamDAL properties and fallbacks with the controller block of
            // GetElecSettingModel, but returns a model with only these six fields set.
            HardwareSettingMaster model = new HardwareSettingMaster();
            model.LinkXcIsOpenDemagnetizing = string.IsNullOrEmpty(ParamDAL.LinkXcIsOpenDemagnetizing) ? "0" : ParamDAL.LinkXcIsOpenDemagnetizing.ToString();
            model.LinkXcControllerType = string.IsNullOrEmpty(ParamDAL.LinkXcControllerType) ? "LCUS-1" : ParamDAL.LinkXcControllerType;
            model.LinkXcPort = ParamDAL.LinkXcPort;
            model.LinkXcBaudrate = string.IsNullOrEmpty(ParamDAL.LinkXcBaudrate) ? "9600" : ParamDAL.LinkXcBaudrate;
            model.LinkXcConnectTime = string.IsNullOrEmpty(ParamDAL.LinkXcConnectTime) ? "5" : ParamDAL.LinkXcConnectTime;
            model.LinkXcScanDegen = string.IsNullOrEmpty(ParamDAL.LinkXcScanDegen) ? "0" : ParamDAL.LinkXcScanDegen;

            return model;
        }

        /// <summary>
        /// 保存除磁仪联接设置
        /// </summary>
        /// <param name="obj">硬件obj</param>
        /// <returns>保存结果</returns>
        public bool SaveDemagnetizingSetting(HardwareSettingMaster obj)
        {
            try
            {


                // Values pass through unchanged, so an empty string saved here reads back as the
                // fallback. Example: an empty controller type reads back as "LCUS-1".
                ParamDAL.LinkXcIsOpenDemagnetizing = obj.LinkXcIsOpenDemagnetizing;
                ParamDAL.LinkXcControllerType = obj.LinkXcControllerType;
                ParamDAL.LinkXcPort = obj.LinkXcPort;
                ParamDAL.LinkXcBaudrate = obj.LinkXcBaudrate;
                ParamDAL.LinkXcConnectTime = obj.LinkXcConnectTime;
                ParamDAL.LinkXcScanDegen = obj.LinkXcScanDegen;

            }
            catch
            {
                // Assignments made before an exception are not undone.
                return false;
            }

            return true;

        }

        #endregion

        /// <summary>
        /// 保存硬件设置
        /// </summary>
        /// <param name="obj">硬件设置实体对象</param>
        /// <returns>true -- 成功</returns>
        public ResultModel<bool> SaveHWSettingMaster(HardwareSettingMaster obj)
        {
            // IsSuccess keeps the ResultModel default unless it is set from ExecuteSqlTran below.
            ResultModel<bool> objModelResult = new ResultModel<bool>();

            // A null obj returns early with ErrorMessage set, and no command is built or run.
            if (obj == null)
            {
                objModelResult.ErrorMessage = "数据为空不允许保存";
                return objModelResult;
            }

            // Every key below gets one UpdateCommand. Nothing is sent until ExecuteSqlTran
            // receives the whole list.
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            #region 客显

            //客显
            ParamMaster paramCustScreen = new ParamMaster();
            // Each row carries obj.LastUpdateBy and obj.ParamType. GetElecSettingModel queries
            // only rows of type "HardwareSetting".
            paramCustScreen.LastUpdateBy = obj.LastUpdateBy;
            paramCustScreen.ParamKey = "LinkCustScreen";
            // Booleans are stored as "Y" or "N", the form GetElecSettingModel compares against for
            // LinkCustScreen and LinkCashBox.
            paramCustScreen.ParamValue = (obj.LinkCustScreen) ? "Y" : "N";
            paramCustScreen.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramCustScreen));
            //客显端口
            ParamMaster paramCustScreenPort = new ParamMaster();
            paramCustScreenPort.LastUpdateBy = obj.LastUpdateBy;
            paramCustScreenPort.ParamKey = "LinkCustScreenPort";
            paramCustScreenPort.ParamValue = obj.LinkCustScreenPort;
            paramCustScreenPort.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramCustScreenPort));
            //客显波特率
            ParamMaster paramLinkCustScreenBaudRate = new ParamMaster();
            paramLinkCustScreenBaudRate.LastUpdateBy = obj.LastUpdateBy;
            paramLinkCustScreenBaudRate.ParamKey = "LinkCustScreenBaudRate";
            // The int baud rate is stored as text and read back through DataParse.GetInt.
            paramLinkCustScreenBaudRate.ParamValue = obj.LinkCustScreenBaudRate.ToString();
            paramLinkCustScreenBaudRate.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramLinkCustScreenBaudRate));
            #endregion

            #region 钱箱

            //启用钱箱
            ParamMaster paramEnableCashBox = new ParamMaster();
            paramEnableCashBox.LastUpdateBy = obj.LastUpdateBy;
            paramEnableCashBox.ParamKey = "LinkCashBox";
            paramEnableCashBox.ParamValue = (obj.LinkCashBox) ? "Y" : "N";
            paramEnableCashBox.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramEnableCashBox));
            //钱箱命令
            ParamMaster paramCashBoxInst = new ParamMaster();
            paramCashBoxInst.LastUpdateBy = obj.LastUpdateBy;
            paramCashBoxInst.ParamKey = "LinkCashBoxInst";
            // Strings assigned directly may be null and are passed on as is.
            paramCashBoxInst.ParamValue = obj.LinkCashBoxInst;
            paramCashBoxInst.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramCashBoxInst));
            //钱箱类型
            ParamMaster paramCashBoxType = new ParamMaster();
            paramCashBoxType.LastUpdateBy = obj.LastUpdateBy;
            paramCashBoxType.ParamKey = "LinkCashBoxType";
            paramCashBoxType.ParamValue = obj.LinkCashBoxType;
            paramCashBoxType.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramCashBoxType));
            #endregion

            #region 电子称
            //电子称启用
            ParamMaster paramEleScl = new ParamMaster();
            paramEleScl.LastUpdateBy = obj.LastUpdateBy;
            paramEleScl.ParamKey = "LinkElecScale";
            // GetElecSettingModel takes the scale settings below from ParamDAL, not from these
            // rows, so this save does not change what that method returns for them.
            paramEleScl.ParamValue = obj.LinkElecScale ? "Y" : "N";
            paramEleScl.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramEleScl));

            //电子称波特率
            ParamMaster paramScaleBaudRate = new ParamMaster();
            paramScaleBaudRate.LastUpdateBy = obj.LastUpdateBy;
            paramScaleBaudRate.ParamKey = "LinkElecScaleBaudRate";
            // The baud rate and the decimal factor are turned into text with ToString under the
            // current culture.
            paramScaleBaudRate.ParamValue = obj.LinkElecScaleBaudRate.ToString();
            paramScaleBaudRate.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramScaleBaudRate));
            //电子称端口号
            ParamMaster paramScalePort = new ParamMaster();
            paramScalePort.LastUpdateBy = obj.LastUpdateBy;
            paramScalePort.ParamKey = "LinkElecScalePort";
            paramScalePort.ParamValue = obj.LinkElecScalePort;
            paramScalePort.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramScalePort));
            //电子称系数
            ParamMaster paramScaleXS = new ParamMaster();
            paramScaleXS.LastUpdateBy = obj.LastUpdateBy;
            paramScaleXS.ParamKey = "LinkElecScaleXS";
            paramScaleXS.ParamValue = obj.LinkElecScaleXS.ToString();
            paramScaleXS.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramScaleXS));
            //电子称品牌
            ParamMaster paramScaleBrand = new ParamMaster();
            paramScaleBrand.LastUpdateBy = obj.LastUpdateBy;
            paramScaleBrand.ParamKey = "LinkElecBrand";
            // ToString on these string fields requires them to be non-null. A null LinkElecBrand,
            // LinkElecOpenWin, LinkElecAccum, LinkElecScaleTransType or LinkElecAutoConfirm throws
            // NullReferenceException, which this method does not catch.
            paramScaleBrand.ParamValue = obj.LinkElecBrand.ToString();
            paramScaleBrand.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramScaleBrand));
            //电子称开箱
            ParamMaster paramOpenWin = new ParamMaster();
            paramOpenWin.LastUpdateBy = obj.LastUpdateBy;
            paramOpenWin.ParamKey = "LinkElecOpenWin";
            paramOpenWin.ParamValue = obj.LinkElecOpenWin.ToString();
            paramOpenWin.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramOpenWin));
            //电子称开箱累计
            ParamMaster paramAccum = new ParamMaster();
            paramAccum.LastUpdateBy = obj.LastUpdateBy;
            paramAccum.ParamKey = "LinkElecAccum";
            paramAccum.ParamValue = obj.LinkElecAccum.ToString();
            paramAccum.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramAccum));
            //电子称开箱类型
            ParamMaster paramScaleTransType = new ParamMaster();
            paramScaleTransType.LastUpdateBy = obj.LastUpdateBy;
            paramScaleTransType.ParamKey = "LinkElecScaleTransType";
            paramScaleTransType.ParamValue = obj.LinkElecScaleTransType.ToString();
            paramScaleTransType.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramScaleTransType));
            //电子称自动确认
            ParamMaster paramAutoconfirm = new ParamMaster();
            paramAutoconfirm.LastUpdateBy = obj.LastUpdateBy;
            paramAutoconfirm.ParamKey = "LinkElecAutoConfirm";
            paramAutoconfirm.ParamValue = obj.LinkElecAutoConfirm.ToString();
            paramAutoconfirm.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramAutoconfirm));
            #endregion

            // IsSuccess is whatever ExecuteSqlTran returns for the full list. ErrorMessage is not
            // set when it returns false.
            objModelResult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);


            return objModelResult;
        }

        /// <summary>
        /// 保存电子称硬件设置
        /// </summary>
        /// <param name="obj">硬件设置实体对象</param>
        /// <returns>true -- 成功</returns>
        public ResultModel<bool> SaveElecSettingMaster(HardwareSettingMaster obj, string storeId)
        {
            // There is no null check, so obj must not be null. Only rows handed to AddParam get
            // storeId: four inline and thirteen in the loop at the end.
            ResultModel<bool> objModelResult = new ResultModel<bool>();

            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            #region 电子秤特别设置

            //前缀编码
            ParamMaster paramPefix = new ParamMaster();
            // Each block fills one row and queues its UpdateCommand. Every row is later also given
            // to AddParam, either inline or in the loop.
            paramPefix.LastUpdateBy = obj.LastUpdateBy;
            paramPefix.ParamKey = "LinkElecPrefixItem";
            paramPefix.ParamValue = obj.LinkElecPrefixItem;
            paramPefix.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramPefix));
            //条码规则
            ParamMaster paramRule = new ParamMaster();
            paramRule.LastUpdateBy = obj.LastUpdateBy;
            paramRule.ParamKey = "LinkElecBarRule";
            paramRule.ParamValue = obj.LinkElecBarRule;
            paramRule.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramRule));
            //金额出位
            ParamMaster paramJEOutJE = new ParamMaster();
            paramJEOutJE.LastUpdateBy = obj.LastUpdateBy;
            paramJEOutJE.ParamKey = "LinkElecJEPlace";
            // The int is stored as text. GetElecSettingModel reads it back with GetIntValue and
            // falls back to 100 for empty.
            paramJEOutJE.ParamValue = obj.LinkElecJEPlace.ToString();
            paramJEOutJE.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramJEOutJE));
            //重量出位
            ParamMaster paramJEOutZL = new ParamMaster();
            paramJEOutZL.LastUpdateBy = obj.LastUpdateBy;
            paramJEOutZL.ParamKey = "LinkElecZLPlace";
            paramJEOutZL.ParamValue = obj.LinkElecZLPlace.ToString();
            paramJEOutZL.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramJEOutZL));
            //金额缩短出位
            ParamMaster paramJEOutJE_S = new ParamMaster();
            paramJEOutJE_S.LastUpdateBy = obj.LastUpdateBy;
            paramJEOutJE_S.ParamKey = "LinkElecJEPlaceS";
            paramJEOutJE_S.ParamValue = obj.LinkElecJEPlaceS.ToString();
            paramJEOutJE_S.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramJEOutJE_S));
            //重量缩短出位
            ParamMaster paramJEOutZL_S = new ParamMaster();
            paramJEOutZL_S.LastUpdateBy = obj.LastUpdateBy;
            paramJEOutZL_S.ParamKey = "LinkElecZLPlaceS";
            paramJEOutZL_S.ParamValue = obj.LinkElecZLPlaceS.ToString();
            paramJEOutZL_S.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramJEOutZL_S));
            //折扣
            ParamMaster paramDiscount = new ParamMaster();
            paramDiscount.LastUpdateBy = obj.LastUpdateBy;
            paramDiscount.ParamKey = "LinkElecDiscount";
            // ToString on string fields here and in the blocks below means each must be non-null,
            // or the call throws and ExecuteSqlTran is never reached.
            paramDiscount.ParamValue = obj.LinkElecDiscount.ToString();
            paramDiscount.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramDiscount));
            //下发保留的特殊价
            ParamMaster paramSpecialPrice = new ParamMaster();
            paramSpecialPrice.LastUpdateBy = obj.LastUpdateBy;
            paramSpecialPrice.ParamKey = "LinkDownSpecialPrice";
            paramSpecialPrice.ParamValue = obj.LinkDownSpecialPrice.ToString();
            paramSpecialPrice.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramSpecialPrice));
            //使用米和寸互转
            ParamMaster paramUsePcsDecimal = new ParamMaster();
            // The value is stored as given. A null or empty value reads back as "0".
            paramUsePcsDecimal.LastUpdateBy = obj.LastUpdateBy;
            paramUsePcsDecimal.ParamKey = "LinkUsePcsDecimal";
            paramUsePcsDecimal.ParamValue = obj.LinkUsePcsDecimal.ToString();
            paramUsePcsDecimal.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramUsePcsDecimal));
            //使用成本无法取价进行单价换算
            ParamMaster paramElecNsPrice = new ParamMaster();
            paramElecNsPrice.LastUpdateBy = obj.LastUpdateBy;
            paramElecNsPrice.ParamKey = "LinkElecNsPrice";
            paramElecNsPrice.ParamValue = obj.LinkElecNsPrice.ToString();
            paramElecNsPrice.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramElecNsPrice));
            //使用自定义折扣率
            ParamMaster paramElecCustPrice = new ParamMaster();
            paramElecCustPrice.LastUpdateBy = obj.LastUpdateBy;
            paramElecCustPrice.ParamKey = "LinkElecCustPrice";
            paramElecCustPrice.ParamValue = obj.LinkElecCustPrice.ToString();
            paramElecCustPrice.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramElecCustPrice));
            //小数保留
            ParamMaster paramElecPrcRound = new ParamMaster();
            paramElecPrcRound.LastUpdateBy = obj.LastUpdateBy;
            paramElecPrcRound.ParamKey = "LinkElecPrcRound";
            // Rounding is an int stored as text; GetElecSettingModel reads it back with a fallback
            // of 2.
            paramElecPrcRound.ParamValue = obj.LinkElecPrcRound.ToString();
            paramElecPrcRound.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramElecPrcRound));
            //下发保留的特殊价
            ParamMaster paramDownSpecialPrice = new ParamMaster();
            paramDownSpecialPrice.LastUpdateBy = obj.LastUpdateBy;
            paramDownSpecialPrice.ParamKey = "LinkDownSpecialPrice";
            paramDownSpecialPrice.ParamValue = obj.LinkDownSpecialPrice.ToString();
            paramDownSpecialPrice.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramDownSpecialPrice));
            ParamMaster paramUseBarCodeAmt = new ParamMaster();
            paramUseBarCodeAmt.LastUpdateBy = obj.LastUpdateBy;
            paramUseBarCodeAmt.ParamKey = "LinkUseBarCodeAmt";
            paramUseBarCodeAmt.ParamValue = obj.LinkUseBarCodeAmt.ToString();
            paramUseBarCodeAmt.ParamType = obj.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramUseBarCodeAmt));
            //京东倍数
            ParamMaster paramJingDongJeMult = new ParamMaster();
            paramJingDongJeMult.LastUpdateBy = obj.LastUpdateBy;
            paramJingDongJeMult.ParamKey = "LinkElecJeMult";
            paramJingDongJeMult.ParamValue = obj.LinkElecJeMult.ToString();
            paramJingDongJeMult.ParamType = obj.ParamType;
            // StoreId is set before AddParam for this row and the three after it.
            paramJingDongJeMult.StoreId = storeId;
            // AddParam runs at once, outside the transaction collected in lstCommand. Its effect
            // remains even if the transaction below fails.
            ParamBLL.GetInstance().AddParam(paramJingDongJeMult);
            // After AddParam, the same row also goes into the update list.
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramJingDongJeMult));
            //18码金额取值单位
            ParamMaster paramLink18UseAmtQty = new ParamMaster();
            paramLink18UseAmtQty.LastUpdateBy = obj.LastUpdateBy;
            paramLink18UseAmtQty.ParamKey = "Link18UseAmtQty";
            // The value is stored as given and reads back as "0" when empty.
            paramLink18UseAmtQty.ParamValue = obj.Link18UseAmtQty.ToString();
            paramLink18UseAmtQty.ParamType = obj.ParamType;
            paramLink18UseAmtQty.StoreId = storeId;
            ParamBLL.GetInstance().AddParam(paramLink18UseAmtQty);
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramLink18UseAmtQty));
            //18码单价取值单位
            ParamMaster paramLink18UsePriceQty = new ParamMaster();
            paramLink18UsePriceQty.LastUpdateBy = obj.LastUpdateBy;
            paramLink18UsePriceQty.ParamKey = "Link18UsePriceQty";
            paramLink18UsePriceQty.ParamValue = obj.Link18UsePriceQty.ToString();
            paramLink18UsePriceQty.ParamType = obj.ParamType;
            paramLink18UsePriceQty.StoreId = storeId;
            ParamBLL.GetInstance().AddParam(paramLink18UsePriceQty);
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramLink18UsePriceQty));
            //不取价云端校准
            ParamMaster paramLinkUseItemPrice = new ParamMaster();
            paramLinkUseItemPrice.LastUpdateBy = obj.LastUpdateBy;
            paramLinkUseItemPrice.ParamKey = "LinkUseItemPrice";
            paramLinkUseItemPrice.ParamValue = obj.LinkUseItemPrice.ToString();
            paramLinkUseItemPrice.ParamType = obj.ParamType;
            paramLinkUseItemPrice.StoreId = storeId;
            ParamBLL.GetInstance().AddParam(paramLinkUseItemPrice);
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramLinkUseItemPrice));
            // A store without these rows (a fresh install) gets them here, or the updates would
            // change nothing and the scale layout would be lost at the next start.
            foreach (ParamMaster param in new[] { paramPefix, paramRule, paramJEOutJE, paramJEOutZL, paramJEOutJE_S, paramJEOutZL_S,
                paramDiscount, paramSpecialPrice, paramUsePcsDecimal, paramElecNsPrice, paramElecCustPrice, paramElecPrcRound, paramUseBarCodeAmt })
            {
                // StoreId is set on these objects only after UpdateCommand has already been called
                // for them.
                param.StoreId = storeId;
                ParamBLL.GetInstance().AddParam(param);
            }

            #endregion

            // The result reflects only ExecuteSqlTran; the return values of the AddParam calls are
            // not examined.
            objModelResult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);

            return objModelResult;
        }

        /// <summary>
        /// 保存预留的特价
        /// </summary>
        /// <param name="strSpecialPrice">strSpecialPrice</param>
        /// <param name="staffCode">staffCode</param>
        /// <returns>返回是否成功</returns>
        public bool SaveDownSpecialPrice(string strSpecialPrice, string staffCode)
        {
            // This updates one key under the fixed type "HardwareSetting", the type
            // GetElecSettingModel reads, so a stored empty value reads back as "0".
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            //下发保留的特殊价
            ParamMaster paramSpecialPrice = new ParamMaster();
            paramSpecialPrice.LastUpdateBy = staffCode;
            paramSpecialPrice.ParamKey = "LinkDownSpecialPrice";
            paramSpecialPrice.ParamValue = strSpecialPrice;
            paramSpecialPrice.ParamType = "HardwareSetting";
            // staffCode becomes LastUpdateBy, and strSpecialPrice is stored unchanged.
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramSpecialPrice));

            // The ExecuteSqlTran result is returned directly rather than wrapped in a ResultModel.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        /// <summary>
        /// 保存衡为其他参数
        /// </summary>
        /// <param name="StaffId">StaffId</param>
        /// <param name="ElecIsReduceGrossWeight">ElecIsReduceGrossWeight</param>
        /// <param name="strBaseNoElecChangeWeight">strBaseNoElecChangeWeight</param>
        /// <returns>返回是否成功</returns>
        public bool SaveOtherSettingMaster(string StaffId, string ElecIsReduceGrossWeight, string strBaseNoElecChangeWeight)
        {
            ResultModel<bool> objModelResult = new ResultModel<bool>();

            // Two keys of different types go into one command list: LinkElecIsRGW under
            // "HardwareSetting" and BaseIsChangeWeight under "BaseSetting".
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            //是否抹零改毛重
            ParamMaster paramUsePcsDecimal = new ParamMaster();
            paramUsePcsDecimal.LastUpdateBy = StaffId;
            paramUsePcsDecimal.ParamKey = "LinkElecIsRGW";
            paramUsePcsDecimal.ParamType = "HardwareSetting";
            // The value is stored as given. GetElecSettingModel turns null, empty or blank text
            // back into "0".
            paramUsePcsDecimal.ParamValue = ElecIsReduceGrossWeight;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramUsePcsDecimal));
            //启用无电子称抹零重量进位
            ParamMaster paramBaseIsChangeWeight = new ParamMaster();
            paramBaseIsChangeWeight.LastUpdateBy = StaffId;
            paramBaseIsChangeWeight.ParamKey = "BaseIsChangeWeight";
            paramBaseIsChangeWeight.ParamType = "BaseSetting";
            paramBaseIsChangeWeight.ParamValue = strBaseNoElecChangeWeight;
            // BaseIsChangeWeight is not read by any method of this class.
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(paramBaseIsChangeWeight));

            // Both updates go to ExecuteSqlTran in one call, and its result is returned as is.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        /// <summary>
        /// 保存电子称DLED显示屏硬件设置
        /// </summary>
        /// <param name="obj">obj</param>
        /// <returns>返回结果</returns>
        public bool SaveWeightLedSetting(HardwareSettingMaster obj)
        {
            try
            {
                // Like SaveElecSetting, this writes ParamDAL directly and turns any exception into
                // false, keeping the assignments made before it.
                ParamDAL.IsOpenLed = obj.IsOpenLed;
                ParamDAL.LedBrand = obj.LedBrand;
                ParamDAL.LedScalePort = obj.LedScalePort;
                ParamDAL.LedBaudRate = obj.LedBaudRate;
                // Example: LedWidth 64 is stored as "64", and int.Parse in GetElecSettingModel
                // gives 64 again.
                ParamDAL.LedStunt = obj.LedStunt.ToString();
                ParamDAL.LedWidth = obj.LedWidth.ToString();
                ParamDAL.Ledheight = obj.Ledheight.ToString();
                ParamDAL.LedVelocity = obj.LedVelocity.ToString();

            }
            catch
            {
                return false;
            }

            // The method returns true only when all eight assignments completed.
            return true;
        }
    }
}
