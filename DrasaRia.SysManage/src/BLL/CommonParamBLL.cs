/*
 * Builds one combined settings object for the client from stored parameter rows, and reads store
 * dictionary items into typed records. GetModel loads every parameter row once through ParamBLL
 * and hands that list to the per-area BLL singletons to fill each sub-configuration. It then lays
 * per-machine values from an optional SysINI and LED values from HardwareSettingBLL over the
 * result. Last, it looks up single type/key pairs for flat fields, each with a fixed default.
 * Linkage parameters come from a second list and are applied after that. GetStoreDicItem turns the
 * first table of a DataSet into StoreDictItemMaster records through DataRowToModel.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// Reached only through GetInstance. It keeps no state besides the shared instance, so each
    /// GetModel call builds and returns a fresh result object.
    /// </summary>
    public class CommonParamBLL
    {
        /// <summary>
        /// Holds the single shared object; it stays null until the first GetInstance call.
        /// </summary>
        private static CommonParamBLL instance;
        /// <summary>
        /// Private so that GetInstance is the only way to obtain an object.
        /// </summary>
        private CommonParamBLL()
        {

        }

        /// <summary>
        /// Creates the instance lazily on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static CommonParamBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonParamBLL();
            }
            return instance;
        }

        /// <summary>
        /// Callers may pass no SysINI, in which case params supplies an empty array; only the first
        /// element is ever read. When the parameter list is null or empty, the result carries just
        /// the two empty sub-objects created below plus any linkage settings, and sysINI is not
        /// consulted at all.
        /// </summary>
        public CommonParamMaster GetModel(params SysINI[] sysINI)
        {
            CommonParamMaster model = new Entity.CommonParamMaster();

            // Created up front so these two are non-null even when no parameter rows exist; inside
            // the branch they are replaced by whatever the BLL calls return.
            model.custPointConfig = new CustPointMaster();
            model.printerConfig = new PrinterSettingMaster();
            
            // Passes an empty filter. Every later lookup in this method searches this one
            // in-memory list rather than querying again.
            List<ParamMaster> list = ParamBLL.GetInstance().GetModelList(string.Empty);
            // Everything through the end of this block depends on the list. Each Find below is a
            // separate linear scan, one pass per key.
            if (list != null && list.Count > 0)
            {
                model.AdvanceSettings = BaseParamBLL.GetInstance().GetAdvanceSetting(list);
                model.custPointConfig = CustPointBLL.GetInstance().GetCustPointByParam(list);
                model.custCodeSelfNumConfig = CustPointBLL.GetInstance().GetCustCodeSelfNumParam(list);
                model.printerConfig = PrinterSettingBLL.GetInstance().GetPrinterModelByParam(list);
                model.hardwareConfig = HardwareSettingBLL.GetInstance().GetHWSetingModelByParam(list);
                // Unlike its neighbours, this call takes no parameter list. MergeItem and
                // ShowCustPanel below both read or write this object, so it must be filled before
                // them.
                model.uiConfig = UISettingBLL.GetInstance().GetUIParamSetting();
                model.CustomerSetting = CustPointBLL.GetInstance().GetCustomerSetting(list);

                SysINI tempSysIni = null;
                // Guards both an explicit null argument and the empty array given when no SysINI
                // is passed.
                if(sysINI!=null && sysINI.Count() > 0)
                {
                    // Only the first SysINI is used. Its cash-box and customer-screen values
                    // replace those just built from the parameter list, so the local machine
                    // settings take precedence over stored parameters for these fields.
                    tempSysIni = sysINI[0];
                    model.hardwareConfig.LinkCashBox = tempSysIni.IsLinkCashBox;
                    model.hardwareConfig.LinkCashBoxType = tempSysIni.LinkCashBoxType;
                    model.hardwareConfig.LinkCashBoxInst = tempSysIni.LinkCashBoxInst;
                    model.hardwareConfig.LinkCustScreen = tempSysIni.IsLinkCustScreen;
                    model.hardwareConfig.LinkCustScreenPort = tempSysIni.LinkCustScreenPort;
                    model.hardwareConfig.LinkCustScreenBaudRate =  ConvertData.GetIntValue(tempSysIni.LinkCustScreenBaudRate);

                    model.uiConfig.MergeItem = tempSysIni.MergeItem;

                }

                // LED screen settings come from a separate source. They overwrite the hardware
                // model only when that call returns an object; otherwise the LED values derived
                // from the parameter list stay.
                HardwareSettingMaster tempData = HardwareSettingBLL.GetInstance().GetElecSettingModel();
                if(tempData!=null)
                {
                    model.hardwareConfig.IsOpenLed = tempData.IsOpenLed;
                    model.hardwareConfig.LedBrand = tempData.LedBrand;
                    model.hardwareConfig.LedScalePort = tempData.LedScalePort;
                    model.hardwareConfig.LedBaudRate = tempData.LedBaudRate;
                    model.hardwareConfig.LedStunt = tempData.LedStunt;
                    model.hardwareConfig.LedVelocity = tempData.LedVelocity;
                    model.hardwareConfig.LedWidth = tempData.LedWidth;
                    model.hardwareConfig.Ledheight = tempData.Ledheight;
                }

                //支付参数配置
                model.payConfig = PaySettingBLL.GetInstance().GetPayModelByParam(list);
                //标签
                model.labelConfig = LabelSettingBLL.GetInstance().GetLabelSettingModelByParam(list);
                //基础参数配置
                model.baseParamConfig = BaseParamBLL.GetInstance().GetBaseParamModelByParam(list);
                model.itemCodeConfig = BaseParamBLL.GetInstance().GetItemCodeModelByParam(list);
                model.selfNumConfig = BaseParamBLL.GetInstance().GetSelfNumModelByParam(list);
                //休眠自助参数
                model.screenAdsTunOffConfig = BaseParamBLL.GetInstance().GetScreenAdsTunOffModelByParam(list);

                //进出门禁参数
                model.stockflowConfig = BaseParamBLL.GetInstance().GetStockflowByParam(list);
                //发票参数
                model.InvoiceConfig = BaseParamBLL.GetInstance().GetInvoiceByParam(list);

                // Matching ignores case on both type and key, and Find returns the first matching
                // row. Only the exact value "1" turns handover on; a missing row or any other
                // value leaves it false.
                ParamMaster data = list.Find(p => { return string.Compare(p.ParamType, "HandoverSetting", true) == 0 && string.Compare(p.ParamKey, "NeedHandover", true) == 0; });
                model.NeedHandover = false;
                if (data != null && data.ParamValue == "1")
                {
                    model.NeedHandover = true;
                }
                // Placed after uiConfig is filled and possibly changed by the SysINI block, so it
                // copies the final panel setting.
                model.ShowCustPanel = model.uiConfig.ShowCustomerPanel;
                data = list.Find(p => { return string.Compare(p.ParamType, "HandoverSetting", true) == 0 && string.Compare(p.ParamKey, "HOIsNeedPrint", true) == 0; });
                model.HOIsNeedPrint = false;
                // ToUpper makes "y" and "Y" both count as true. Values such as "1" or "YES" leave
                // the flag false.
                if (data != null && data.ParamValue.ToUpper() == "Y")
                {
                    model.HOIsNeedPrint = true;
                }

                // Same Y/N rule as the print flag above: only "y" or "Y" enables petty cash.
                data = list.Find(p => { return string.Compare(p.ParamType, "HandoverSetting", true) == 0 && string.Compare(p.ParamKey, "OpenPettyCash", true) == 0; });
                model.OpenPettyCash = false;
                if (data != null && data.ParamValue.ToUpper() == "Y")
                {
                    model.OpenPettyCash = true;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseCardRatePay", true) == 0; });
                // Defaults to "100" when the row is absent. A stored value is copied as text, with
                // no numeric check.
                model.payCardRatio = "100";
                if (data != null)
                {
                    model.payCardRatio = data.ParamValue;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "CustomerPoint", true) == 0 && string.Compare(p.ParamKey, "CustForegift", true) == 0; });
                // Empty string is the default here and for CustOpenSalesCash below, unlike the "0"
                // defaults further down.
                model.custForegift = string.Empty;
                if (data != null)
                {
                    model.custForegift = data.ParamValue;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "CustomerPoint", true) == 0 && string.Compare(p.ParamKey, "CustOpenSalesCash", true) == 0; });
                model.CustOpenSalesCash = string.Empty;
                if (data != null)
                {
                    model.CustOpenSalesCash = data.ParamValue;
                }

                // This lookup and the next six match on key alone, so a row with this key under
                // any parameter type counts, and the first one in list order wins. Each falls back
                // to the text "0" when the key is absent.
                data = list.Find(p => { return string.Compare(p.ParamKey, "BaseBsPrice", true) == 0; });
                if (data != null)
                {
                    model.bkDefaultPrice = data.ParamValue;
                }
                else
                {
                    model.bkDefaultPrice = "0";
                }

                data = list.Find(p => { return string.Compare(p.ParamKey, "BaseRPriceRate", true) == 0; });
                if (data != null)
                {
                    model.doRPriceRate = data.ParamValue;
                }
                else
                {
                    model.doRPriceRate = "0";
                }

                data = list.Find(p => { return string.Compare(p.ParamKey, "openPurStsUnit", true) == 0; });
                if (data != null)
                {
                    model.openPurStsUnit = data.ParamValue;
                }
                else
                {
                    model.openPurStsUnit = "0";
                }

                data = list.Find(p => { return string.Compare(p.ParamKey, "CustCheckPay", true) == 0; });
                if (data != null)
                {
                    model.custCheckPay = data.ParamValue;
                }
                else
                {
                    model.custCheckPay = "0";
                }

                // A different key from the CustCheckPay lookup above, stored in its own field.
                data = list.Find(p => { return string.Compare(p.ParamKey, "CustChkPay", true) == 0; });
                if (data != null)
                {
                    model.custChkOpenIdPay = data.ParamValue;
                }
                else
                {
                    model.custChkOpenIdPay = "0";
                }
                data = list.Find(p => { return string.Compare(p.ParamKey, "ABXFJCustChkPay", true) == 0; });
                if (data != null)
                {
                    model.custChkABXFJPay = data.ParamValue;
                }
                else
                {
                    model.custChkABXFJPay = "0";
                }

                data = list.Find(p => { return string.Compare(p.ParamKey, "StockPurVendor", true) == 0; });
                if (data != null)
                {
                    model.openStockPurVendor = data.ParamValue;
                }
                else
                {
                    model.openStockPurVendor = "0";
                }


                // From here on, lookups again match both type and key. The remaining string fields
                // fall back to an empty string instead of "0".
                data = list.Find(p => { return string.Compare(p.ParamType, "CustomerPoint", true) == 0 && string.Compare(p.ParamKey, "CustRecRate", true) == 0; });
                if (data != null)
                {
                    model.CustRecRate = data.ParamValue;
                }
                else
                {
                    model.CustRecRate = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseYfcCust", true) == 0; });
                if (data != null)
                {
                    // Compared ignoring case, so only "1" gives true; values such as "true" or "Y"
                    // give false.
                    model.bYFKCust = string.Compare(data.ParamValue, "1", true) == 0 ? true : false;
                }
                else
                {
                    model.bYFKCust = false;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseYJItem", true) == 0; });
                if (data != null)
                {
                    model.yJItems = data.ParamValue;
                }
                else
                {
                    model.yJItems = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "SendDownMealNo", true) == 0; });
                if (data != null)
                {
                    model.baseSendDownMealNo = data.ParamValue;
                }
                else
                {
                    model.baseSendDownMealNo = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseShareNo", true) == 0; });
                if (data != null)
                {
                    model.baseShareNo = data.ParamValue;
                }
                else
                {
                    model.baseShareNo = string.Empty;
                }

                // BaseShareNo and BaseShareNoParam are separate keys, each copied into its own
                // field.
                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseShareNoParam", true) == 0; });
                if (data != null)
                {
                    model.baseShareNoParam = data.ParamValue;
                }
                else
                {
                    model.baseShareNoParam = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseMealNoCheckRule", true) == 0; });
                if (data != null)
                {
                    model.baseMealNoCheckRule = data.ParamValue;
                }
                else
                {
                    model.baseMealNoCheckRule = string.Empty;
                }
                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseDBItem", true) == 0; });
                if (data != null)
                {
                    model.dBItems = data.ParamValue;
                }
                else
                {
                    model.dBItems = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BaseDBOnOff", true) == 0; });
                if (data != null)
                {
                    model.baseDBOnOff = data.ParamValue;
                }
                else
                {
                    model.baseDBOnOff = string.Empty;
                }

                data = list.Find(p => { return string.Compare(p.ParamType, "BaseSetting", true) == 0 && string.Compare(p.ParamKey, "BasePayBD", true) == 0; });
                if (data != null)
                {
                    model.iSRepOrder = string.Compare(data.ParamValue, "1", true) == 0 ? true : false; //是否 获取补打订单功能;
                }
                else
                {
                    model.iSRepOrder = false; //是否 获取补打订单功能
                }

            }
            //联动参数
            List<ParamMaster> linkagesList = ParamBLL.GetInstance().GetLinkagesParamModelList(string.Empty);
            // Linkage parameters are fetched and applied even when the main list was empty, so
            // LinkagesConfig and StockflowSetting depend only on this second list. When it is null
            // or empty, both keep their default values.
            if (linkagesList != null && linkagesList.Count > 0)
            {
                model.LinkagesConfig = StoreBLL.GetInstance().GetLinkagesModel(linkagesList); //联动参数配置
                model.StockflowSetting = StoreBLL.GetInstance().GetStockflowModel(linkagesList); //进出门禁配置
            }
            return model;
        }

        /// <summary>
        /// Always returns a list, never null. A null DataSet, no tables or no rows all give an
        /// empty list, and only the first table is read.
        /// </summary>
        public List<StoreDictItemMaster> GetStoreDicItem(string typeNo)
        {
            List<StoreDictItemMaster> list = new List<StoreDictItemMaster>();
            DataSet ds = ParamBLL.GetInstance().GetStoreDicItem(typeNo);
            if (ds != null && ds.Tables != null && ds.Tables.Count>0)
            {
                DataTable dt = ds.Tables[0];
                if(dt.Rows != null && dt.Rows.Count>0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        StoreDictItemMaster temp = DataRowToModel(row);
                        // DataRowToModel returns null only for a null row, so this check skips
                        // just those rows.
                        if(temp!=null)
                        {
                            list.Add(temp);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Every column named below must exist in the row's table, because reading a missing column
        /// throws ArgumentException. Database nulls arrive as DBNull, whose ToString gives an empty
        /// string, so text fields end up as "" rather than null.
        /// </summary>
        private StoreDictItemMaster DataRowToModel(DataRow row)
        {
            StoreDictItemMaster model = null;
            if (row != null)
            {
                model = new StoreDictItemMaster();
                if (row["id"] != null)
                {
                    model.id = row["id"].ToString();
                }
                if (row["storeId"] != null)
                {
                    model.storeId = row["storeId"].ToString();
                }
                if (row["typeNo"] != null)
                {
                    model.typeNo = row["typeNo"].ToString();
                }
                if (row["dictName"] != null)
                {
                    model.dictName = row["dictName"].ToString();
                }
                if (row["dictValue"] != null)
                {
                    model.dictValue = row["dictValue"].ToString();
                }
                if (row["dictValueType"] != null)
                {
                    model.dictValueType = row["dictValueType"].ToString();
                }
                if (row["groupName"] != null)
                {
                    model.groupName = row["groupName"].ToString();
                }
                if (row["remark"] != null)
                {
                    model.remark = row["remark"].ToString();
                }
                // Integer fields are parsed only when their text is non-empty; an empty value
                // leaves the model's default. Other non-integer text makes int.Parse throw
                // FormatException: for example "1" gives 1, but "1.0" throws.
                if (row["status"] != null && row["status"].ToString() != "")
                {
                    model.status = int.Parse(row["status"].ToString());
                }
                if (row["isAllowCreateOrDelete"] != null)
                {
                    model.isAllowCreateOrDelete = row["isAllowCreateOrDelete"].ToString();
                }
                if (row["isAllowUpdate"] != null)
                {
                    model.isAllowUpdate = row["isAllowUpdate"].ToString();
                }
                if (row["define1"] != null)
                {
                    model.define1 = row["define1"].ToString();
                }
                if (row["define2"] != null)
                {
                    model.define2 = row["define2"].ToString();
                }
                if (row["sortNo"] != null && row["sortNo"].ToString() != "")
                {
                    model.sortNo = int.Parse(row["sortNo"].ToString());
                }
                if (row["isDelete"] != null && row["isDelete"].ToString() != "")
                {
                    model.isDelete = int.Parse(row["isDelete"].ToString());
                }
                if (row["orgCopyId"] != null)
                {
                    model.orgCopyId = row["orgCopyId"].ToString();
                }
                // Timestamps are kept as text. If the column holds a DateTime, ToString formats it
                // with the current culture.
                if (row["createdTime"] != null)
                {
                    model.createdTime = row["createdTime"].ToString();
                }
                if (row["createdBy"] != null)
                {
                    model.createdBy = row["createdBy"].ToString();
                }
                if (row["createdByName"] != null)
                {
                    model.createdByName = row["createdByName"].ToString();
                }
                if (row["sysUpdateTime"] != null)
                {
                    model.sysUpdateTime = row["sysUpdateTime"].ToString();
                }
            }
            // Null only when the row passed in was null; otherwise a model with every readable
            // column copied.
            return model;
        }
    }
}
