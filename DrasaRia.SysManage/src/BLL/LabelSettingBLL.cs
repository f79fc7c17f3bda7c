/*
 * Loads label and barcode printing settings from parameter rows into a LabelSettingMaster entity,
 * and writes them back as parameter rows. Reading goes through ParamBLL.GetModelList, and then
 * GetLabelSettingModelByParam maps each ParamKey onto a typed property. Saving turns each property
 * into a ParamMaster, gets an update command for it from ParamBLL, and passes the whole list to
 * SQLHelper's ExecuteSqlTran in one call. Booleans are stored as "Y"/"N" and numbers as their
 * ToString text, so the write format and the read parser must stay in step. One instance is shared
 * through GetInstance and holds no state of its own.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
   public class LabelSettingBLL
    {
       /// <summary>
       /// The single shared instance, created on the first GetInstance call; the class keeps no
       /// other fields.
       /// </summary>
       private static LabelSettingBLL instance; 

       /// <summary>
       /// The constructor is private, so GetInstance is the only way to get an object.
       /// </summary>
       private LabelSettingBLL() { }

       /// <summary>
       /// Creates the instance on the first call and returns that same object on every later call;
       /// nothing in it locks.
       /// </summary>
       public static LabelSettingBLL GetInstance()
       {
           if (instance == null)
           {
               instance = new LabelSettingBLL();
           }

           return instance;
       }
       /// <summary>
        /// 获取标签设置
        /// </summary>
        /// <returns></returns>
        public LabelSettingMaster GetLabelSetingModel()
        {
           // This entity is built only to read the ParamType that a fresh LabelSettingMaster
           // carries, which then filters the query; the mapping below builds its own entity.
           LabelSettingMaster entity = new LabelSettingMaster();
           //获取标签配置参数
           string strWhere = " AND ParamType=@ParamType ";
           // The SQLite parameter is typed as a string of up to 50 characters and bound by name to
           // @ParamType in the where fragment.
           SQLiteParameter[] parameters ={ 
                                          new SQLiteParameter("@ParamType",DbType.String,50),
                                          };
           parameters[0].Value = entity.ParamType;
           // ParamBLL runs the query with the " AND ParamType=@ParamType " fragment and its bound
           // value, and returns the matching parameter rows.
           List<ParamMaster> lst = ParamBLL.GetInstance().GetModelList(strWhere, parameters);
           // The rows are handed to the shared mapper, so loading from the database and mapping
           // from an already loaded list give the same result.
           return GetLabelSettingModelByParam(lst);
        }
       /// <summary>
       /// Maps a list of parameter rows onto a new LabelSettingMaster and does not read the
       /// database itself, so a caller holding rows from a wider query can reuse it. Properties
       /// whose key is missing from the list keep whatever default the new entity has.
       /// </summary>
       public LabelSettingMaster GetLabelSettingModelByParam(List<ParamMaster> lst)
       {
           LabelSettingMaster entity = new LabelSettingMaster();
           // A null or empty list returns a default entity rather than null, so callers can read
           // the properties without a null check.
           if (lst == null || lst.Count <= 0) return entity;
           //标签
           List<ParamMaster> lstLabel = lst.FindAll(p => string.Compare(p.ParamType,entity.ParamType, true) == 0);
           for (int i = 0; lstLabel != null && i < lstLabel.Count; i++)
           {
               ParamMaster objParam = lstLabel[i];
               // Keys are matched ignoring case ("taglabelheight" also matches), and unknown keys
               // fall through the chain unchanged. If a key occurs twice, the later row wins
               // because each match simply assigns. Decimal and int fields go through the
               // GetDecimal and GetInt extensions, and template, font and currency fields are
               // copied as strings. Flags are true unless the value is exactly "N", with a
               // case-sensitive match. For example, "N" gives false, while "Y", "n", an empty
               // string or null all give true.
               if (string.Compare(objParam.ParamKey, "TagLabelHeight", true) == 0)
                   entity.TagLabelHeight = objParam.ParamValue.GetDecimal() ;
               else if (string.Compare(objParam.ParamKey, "TagLabelWidth", true) == 0)
                   entity.TagLabelWidth = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "TagLabelMarginLeft", true) == 0)
                   entity.TagLabelMarginLeft = objParam.ParamValue.GetDecimal() ;
               else if (string.Compare(objParam.ParamKey, "TagLabelMarginTop", true) == 0)
                   entity.TagLabelMarginTop = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "ItemLabelHeight", true) == 0)
                   entity.ItemLabelHeight = objParam.ParamValue.GetDecimal() ;
               else if (string.Compare(objParam.ParamKey, "ItemLabelWidth", true) == 0)
                   entity.ItemLabelWidth = objParam.ParamValue.GetDecimal() ;
               else if (string.Compare(objParam.ParamKey, "ItemLabelMarginLeft", true) == 0)
                   entity.ItemLabelMarginLeft = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "ItemLabelMarginTop", true) == 0)
                   entity.ItemLabelMarginTop = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "CurSelectTagTemplate", true) == 0)
                   entity.CurSelectTagTemplate = objParam.ParamValue;
               else if (string.Compare(objParam.ParamKey, "CurSelectLabelTemplate", true) == 0)
                   entity.CurSelectLabelTemplate = objParam.ParamValue;
               else if (string.Compare(objParam.ParamKey, "TagLabelFontType", true) == 0)
                   entity.TagLabelFontType = objParam.ParamValue;
               else if (string.Compare(objParam.ParamKey, "TagLabelCurrencyFlag", true) == 0)
                   entity.TagLabelCurrencyFlag = objParam.ParamValue;
               else if (string.Compare(objParam.ParamKey, "TagBarcodeType", true) == 0)
                   entity.TagBarcodeType = objParam.ParamValue.GetInt();
               else if (string.Compare(objParam.ParamKey, "LabelBarcodeType", true) == 0)
                   entity.LabelBarcodeType = objParam.ParamValue.GetInt();
               else if (string.Compare(objParam.ParamKey, "ShowTagBarcodeLabel", true) == 0)
                   entity.ShowTagBarcodeLabel = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "ShowLabelBarcodeLabel", true) == 0)
                   entity.ShowLabelBarcodeLabel = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "TagLabelCompatibleMode", true) == 0)
                   entity.TagLabelCompatibleMode = objParam.ParamValue == "N" ? false : true; 
               else if (string.Compare(objParam.ParamKey, "LabelCompatibleMode", true) == 0)
                   entity.LabelCompatibleMode = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "AmtLabelCompatibleMode", true) == 0)
                   entity.AmtLabelCompatibleMode = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "PrepackLabelCompatibleMode", true) == 0)
                   entity.PrepackLabelCompatibleMode = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "PreBarcodeType", true) == 0)
                   entity.PreBarcodeType = objParam.ParamValue.GetInt();
               else if (string.Compare(objParam.ParamKey, "ShowPreBarcodeLabel", true) == 0)
                   entity.ShowPreBarcodeLabel = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "PreLabelHeight", true) == 0)
                   entity.PreLabelHeight = objParam.ParamValue.GetDecimal() ;
               else if (string.Compare(objParam.ParamKey, "PreLabelWidth", true) == 0)
                   entity.PreLabelWidth = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "AmtBarcodeType", true) == 0)
                   entity.AmtBarcodeType = objParam.ParamValue.GetInt();
               else if (string.Compare(objParam.ParamKey, "ShowAmtBarcodeLabel", true) == 0)
                   entity.ShowAmtBarcodeLabel = objParam.ParamValue == "N" ? false : true;
               else if (string.Compare(objParam.ParamKey, "AmtLabelHeight", true) == 0)
                   entity.AmtLabelHeight = objParam.ParamValue.GetDecimal();
               else if (string.Compare(objParam.ParamKey, "AmtLabelWidth", true) == 0)
                   entity.AmtLabelWidth = objParam.ParamValue.GetDecimal();
               
           }
           // All matching rows have been applied to the entity at this point.
           return entity;
       }
        /// <summary>
        /// 保存标签设置
        /// </summary>
        /// <param name="objLabel"></param>
        /// <param name="acType"></param>
        /// <returns></returns>
        public ResultModel<bool> SaveLabelSetting(LabelSettingMaster objLabel,string acType)
        {
            // The result starts with no message; a null argument sets only ErrorMessage, and every
            // other path sets only IsSuccess.
            ResultModel<bool> resultModel = new ResultModel<bool>();
            // With no settings object there is nothing to map, so the method returns before
            // building or running any command.
            if (objLabel == null)
            {
                resultModel.ErrorMessage = "数据为空不允许保存";
                return resultModel;
            }
            // Commands are only collected here. Nothing touches the database until the single
            // ExecuteSqlTran call at the end.
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            // Each setting follows the same pattern: a fresh ParamMaster with the key that
            // GetLabelSettingModelByParam looks for, the value as text, and the entity's
            // ParamType, then UpdateCommand turns it into one command in the list.
            ParamMaster Param1 = new ParamMaster();
            Param1.ParamKey = "TagLabelHeight";
            // Decimals are written with decimal.ToString() under the current culture, for example
            // 40.5m becomes "40.5" where the decimal separator is a dot, and GetDecimal parses the
            // text on the next load.
            Param1.ParamValue = objLabel.TagLabelHeight.ToString();
            Param1.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param1));

            ParamMaster Param2 = new ParamMaster();
            Param2.ParamKey = "TagLabelWidth";
            Param2.ParamValue = objLabel.TagLabelWidth.ToString();
            Param2.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param2));

            ParamMaster Param3 = new ParamMaster();
            Param3.ParamKey = "TagLabelMarginLeft";
            Param3.ParamValue = objLabel.TagLabelMarginLeft.ToString();
            Param3.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param3));

            ParamMaster Param4 = new ParamMaster();
            Param4.ParamKey = "TagLabelMarginTop";
            Param4.ParamValue = objLabel.TagLabelMarginTop.ToString();
            Param4.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param4));

            ParamMaster Param5 = new ParamMaster();
            Param5.ParamKey = "ItemLabelHeight";
            Param5.ParamValue = objLabel.ItemLabelHeight.ToString();
            Param5.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param5));

            ParamMaster Param6 = new ParamMaster();
            Param6.ParamKey = "ItemLabelWidth";
            Param6.ParamValue = objLabel.ItemLabelWidth.ToString();
            Param6.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param6));

            ParamMaster Param7 = new ParamMaster();
            Param7.ParamKey = "ItemLabelMarginLeft";
            Param7.ParamValue = objLabel.ItemLabelMarginLeft.ToString();
            Param7.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param7));

            ParamMaster Param8 = new ParamMaster();
            Param8.ParamKey = "ItemLabelMarginTop";
            Param8.ParamValue = objLabel.ItemLabelMarginTop.ToString();
            Param8.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param8));

            ParamMaster Param9 = new ParamMaster();
            Param9.ParamKey = "PreLabelHeight";
            Param9.ParamValue = objLabel.PreLabelHeight.ToString();
            Param9.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param9));

            ParamMaster Param10 = new ParamMaster();
            Param10.ParamKey = "AmtLabelHeight";
            Param10.ParamValue = objLabel.AmtLabelHeight.ToString();
            Param10.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param10));

            ParamMaster Param11= new ParamMaster();
            Param11.ParamKey = "PreLabelWidth";
            Param11.ParamValue = objLabel.PreLabelWidth.ToString();
            Param11.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param11));

            ParamMaster Param12 = new ParamMaster();
            Param12.ParamKey = "AmtLabelWidth";
            Param12.ParamValue = objLabel.AmtLabelWidth.ToString();
            Param12.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param12));


            // Template names and the font and currency settings are stored as their string values,
            // without conversion.
            ParamMaster Param13 = new ParamMaster();
            Param13.ParamKey = "CurSelectTagTemplate";
            Param13.ParamValue = objLabel.CurSelectTagTemplate;
            Param13.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param13));

            ParamMaster Param14 = new ParamMaster();
            Param14.ParamKey = "CurSelectLabelTemplate";
            Param14.ParamValue = objLabel.CurSelectLabelTemplate;
            Param14.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param14));

            ParamMaster Param15 = new ParamMaster();
            Param15.ParamKey = "CurSelectPreLabel";
            // CurSelectPreLabel is saved under its own key in the same ParamType as the rest.
            Param15.ParamValue = objLabel.CurSelectPreLabel;
            Param15.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param15));


            
            ParamMaster Param16 = new ParamMaster();
            Param16.ParamKey = "TagLabelFontType";
            Param16.ParamValue = objLabel.TagLabelFontType;
            Param16.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param16));

            ParamMaster ParamScale7 = new ParamMaster();
            ParamScale7.ParamKey = "TagLabelCurrencyFlag";
            ParamScale7.ParamValue = objLabel.TagLabelCurrencyFlag;
            ParamScale7.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale7));

            ParamMaster ParamScale8 = new ParamMaster();
            ParamScale8.ParamKey = "TagBarcodeType";
            // Barcode type integers are stored as their ToString text and read back through
            // GetInt.
            ParamScale8.ParamValue = objLabel.TagBarcodeType.ToString();
            ParamScale8.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale8));


            ParamMaster ParamScale9 = new ParamMaster();
            ParamScale9.ParamKey = "LabelBarcodeType";
            ParamScale9.ParamValue = objLabel.LabelBarcodeType.ToString();
            ParamScale9.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale9));

            ParamMaster ParamScale10 = new ParamMaster();
            ParamScale10.ParamKey = "PreBarcodeType";
            ParamScale10.ParamValue = objLabel.PreBarcodeType.ToString();
            ParamScale10.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale10));

            ParamMaster ParamScale11 = new ParamMaster();
            ParamScale11.ParamKey = "AmtBarcodeType";
            ParamScale11.ParamValue = objLabel.AmtBarcodeType.ToString();
            ParamScale11.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale11));

                       
            ParamMaster ParamScale12 = new ParamMaster();
            ParamScale12.ParamKey = "ShowTagBarcodeLabel";
            // Flags are written as "Y" or "N"; the reader treats only "N" as false, so the pair
            // round-trips.
            ParamScale12.ParamValue = objLabel.ShowTagBarcodeLabel ? "Y" : "N";
            ParamScale12.ParamType =objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale12));


            ParamMaster ParamScale13 = new ParamMaster();
            ParamScale13.ParamKey = "ShowLabelBarcodeLabel";
            ParamScale13.ParamValue = objLabel.ShowLabelBarcodeLabel ? "Y" : "N";
            ParamScale13.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale13));

            ParamMaster ParamScale14 = new ParamMaster();
            ParamScale14.ParamKey = "ShowPreBarcodeLabel";
            ParamScale14.ParamValue = objLabel.ShowPreBarcodeLabel ? "Y" : "N";
            ParamScale14.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale14));

            ParamMaster ParamScale15 = new ParamMaster();
            ParamScale15.ParamKey = "ShowAmtBarcodeLabel";
            ParamScale15.ParamValue = objLabel.ShowAmtBarcodeLabel ? "Y" : "N";
            ParamScale15.ParamType = objLabel.ParamType;
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale15));
                     

            // Only one compatible-mode flag is saved per call, chosen by acType with a
            // case-sensitive comparison: "Tag", "Label" or "Prepack" each save their own flag. The
            // other three flags stored in the table stay as they were.
            if (acType == "Tag")
            {
                ParamMaster ParamScale17 = new ParamMaster();
                ParamScale17.ParamKey = "TagLabelCompatibleMode";
                ParamScale17.ParamValue = objLabel.TagLabelCompatibleMode ? "Y" : "N";
                ParamScale17.ParamType = objLabel.ParamType;
                lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale17));
            }
            else if (acType == "Label")
            {
                ParamMaster ParamScale21 = new ParamMaster();
                ParamScale21.ParamKey = "LabelCompatibleMode";
                ParamScale21.ParamValue = objLabel.LabelCompatibleMode ? "Y" : "N";
                ParamScale21.ParamType = objLabel.ParamType;
                lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale21));
            }
            else if (acType == "Prepack")
            {
                // PrepackLabelCompatibleMode is saved here and GetLabelSettingModelByParam reads it
                // back when the settings are reloaded.
                ParamMaster ParamScale = new ParamMaster();
                ParamScale.ParamKey = "PrepackLabelCompatibleMode";
                ParamScale.ParamValue = objLabel.PrepackLabelCompatibleMode ? "Y" : "N";
                ParamScale.ParamType = objLabel.ParamType;
                lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(ParamScale));
            }
            else
            {
                // Every acType other than "Tag", "Label" and "Prepack" lands here, including null
                // and misspellings, and saves the amount-label flag.
                ParamMaster p = new ParamMaster();
                p.ParamKey = "AmtLabelCompatibleMode";
                p.ParamValue = objLabel.AmtLabelCompatibleMode ? "Y" : "N";
                p.ParamType = objLabel.ParamType;
                lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(p));
            }

            // The boolean returned by ExecuteSqlTran for the whole command list becomes IsSuccess.
            // ErrorMessage is left unset on this path, including when the call returns false.
            resultModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            return resultModel;
        }
        /// <summary>
        /// 保存当前选择标签号
        /// </summary>
        /// <param name="strParaValue"></param>
        /// <returns></returns>
        public ResultModel<bool> SaveCurSelectTag(string strParaValue)
        {
            // Saves only the current tag template choice, without loading or rewriting any other
            // label setting.
            ResultModel<bool> resultModel = new ResultModel<bool>();
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            ParamMaster Param1 = new ParamMaster();
            Param1.ParamKey = "CurSelectTagTemplate";
            Param1.ParamValue = strParaValue;
            // The type here is the literal "LabelSetting" rather than an entity's ParamType, so
            // the row matches this text exactly.
            Param1.ParamType = "LabelSetting";
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param1));

            // A single command still goes through ExecuteSqlTran, and its boolean is returned as
            // IsSuccess.
            resultModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            return resultModel;
        }
        /// <summary>
        /// 保存当前选择标签号
        /// </summary>
        /// <param name="strParaValue"></param>
        /// <returns></returns>
        public ResultModel<bool> SaveCurSelectLabel(string strParaValue)
        {
            // Same as SaveCurSelectTag but for the CurSelectLabelTemplate key. The value is passed
            // through unchecked, so null or empty text is stored as given.
            ResultModel<bool> resultModel = new ResultModel<bool>();
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

            ParamMaster Param1 = new ParamMaster();
            Param1.ParamKey = "CurSelectLabelTemplate";
            Param1.ParamValue = strParaValue;
            Param1.ParamType = "LabelSetting";
            lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(Param1));

            // IsSuccess reflects only the outcome of this one update command.
            resultModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            return resultModel;
        }
    }
}
