/*
 * Reads and writes printer settings kept as key/value rows in the parameter table under
 * PrinterSettingMaster's ParamType. GetPrinterSetingModel queries ParamBLL for that type and hands
 * the rows to GetPrinterModelByParam. That method maps each known key onto a typed property:
 * numbers through DataParse.GetInt, flags from "Y", and text as is. SavePrinterSetting goes the
 * other way, turning fifteen properties into ParamBLL update commands and running them in one
 * ExecuteSqlTran call; SaveIsNeedPrint does the same for a single flag. GetInstance lazily creates
 * one shared instance.
 */
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using System.Data;
using System;
using DrasaRia.TData;


namespace DrasaRia.SysManage.BLL
{
    public class PrinterSettingBLL
    {
        /// <summary>
        /// Created on the first GetInstance call. The class holds no other state, so each method
        /// works only from its arguments and the database.
        /// </summary>
        private static PrinterSettingBLL instance = null;
        private PrinterSettingBLL()
        { }
        public static PrinterSettingBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PrinterSettingBLL();
            }
            return instance;
        }

        /// <summary>
        /// 得到打印机设置信息
        /// </summary>
        /// <returns></returns>
        public PrinterSettingMaster GetPrinterSetingModel()
        {
            // A fresh model is created only to read its default ParamType, which selects the rows
            // here and is used again by GetPrinterModelByParam.
            PrinterSettingMaster model = new PrinterSettingMaster();
            string strWhere = " AND ParamType=@ParamType ";

            SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@ParamType", DbType.String, 50),
            };
            parameter[0].Value = model.ParamType;
            // The mapper filters by type again, so passing it an unfiltered list of all parameters
            // gives the same result as this query.
            List<ParamMaster> lst = ParamBLL.GetInstance().GetModelList(strWhere, parameter);

            // A type with no stored rows yields a model holding only its defaults.
            return GetPrinterModelByParam(lst);
        }

        /// <summary>
        /// 得到打印机设置信息根据参数表
        /// </summary>
        /// <returns></returns>
        public PrinterSettingMaster GetPrinterModelByParam(List<ParamMaster> lst)
        {
            PrinterSettingMaster model = new PrinterSettingMaster();
            // A null or empty list gives a model with its default values, never null.
            if (lst == null || lst.Count <= 0)
            {
                return model;
            }
            // Type and key matching ignore case. Keys not listed below are skipped, and a repeated
            // key leaves the last row's value in place. A key with no row keeps the model's
            // default.
            List<ParamMaster> lstParam = lst.FindAll(p => string.Compare(p.ParamType, model.ParamType, true) == 0);
            for (int k = 0; lstParam != null && k < lstParam.Count; k++)
            {
                ParamMaster objParam = lstParam[k];

                if (string.Compare(objParam.ParamKey, "FooterBlankRow", true) == 0)
                {
                    // Numeric keys go through DataParse.GetInt, reading back the text
                    // SavePrinterSetting wrote with ToString.
                    model.FooterBlankRow = DataParse.GetInt(objParam.ParamValue);
                }
                else if (string.Compare(objParam.ParamKey, "PaperType", true) == 0)
                {
                    model.PaperType = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintCustName", true) == 0)
                {
                    // Flags are true only for exactly "Y". The comparison is case-sensitive, so
                    // "y", "N", an empty string or null all give false, even though the key itself
                    // was matched ignoring case.
                    model.PrintCustName = objParam.ParamValue == "Y" ? true : false;
                }
                else if (string.Compare(objParam.ParamKey, "PrintFooter1", true) == 0)
                {
                    model.PrintFooter1 = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintFooter2", true) == 0)
                {
                    model.PrintFooter2 = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintFooter3", true) == 0)
                {
                    model.PrintFooter3 = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintTickerNum", true) == 0)
                {
                    // PrintTickerNum, PrintTickerReturnNum and PrintHOTickerNum are separate keys,
                    // each read independently into its own count.
                    model.PrintTickerNum = DataParse.GetInt(objParam.ParamValue);
                }
                else if (string.Compare(objParam.ParamKey, "PrintTickerReturnNum", true) == 0)
                {
                    model.PrintTickerReturnNum = DataParse.GetInt(objParam.ParamValue);
                }
                else if (string.Compare(objParam.ParamKey, "PrintTitle", true) == 0)
                {
                    model.PrintTitle = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintItemCode", true) == 0)
                {
                    model.PrintItemCode = objParam.ParamValue == "Y" ? true : false;
                }
                else if (string.Compare(objParam.ParamKey, "PrintRowSpace", true) == 0)
                {
                    model.PrintRowSpace = DataParse.GetInt(objParam.ParamValue);
                }

                else if (string.Compare(objParam.ParamKey, "PrintSeqPostfix", true) == 0)
                {
                    model.PrintSeqPostfix = objParam.ParamValue;
                }

                else if (string.Compare(objParam.ParamKey, "PrinterHO", true) == 0)
                {
                    model.PrinterHO = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrinterLabel", true) == 0)
                {
                    model.PrinterLabel = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrinterSales", true) == 0)
                {
                    model.PrinterSales = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "PrintHOTickerNum", true) == 0)
                {
                    model.PrintHOTickerNum = DataParse.GetInt(objParam.ParamValue);
                }
                else if (string.Compare(objParam.ParamKey, "IsComNameLine", true) == 0)
                {
                    model.IsComNameLine = objParam.ParamValue == "Y" ? true : false;
                }
                else if (string.Compare(objParam.ParamKey, "SalesFontType", true) == 0)
                {
                    model.SalesFontType = objParam.ParamValue;
                }
                else if (string.Compare(objParam.ParamKey, "IsPrintUnit", true) == 0)
                {
                    model.IsPrintUnit = objParam.ParamValue == "Y" ? true : false;
                }
                else if (string.Compare(objParam.ParamKey, "IsPrintSrcPrice", true) == 0)
                {
                    model.IsPrintSrcPrice = objParam.ParamValue == "Y" ? true : false;
                }
                else if (string.Compare(objParam.ParamKey, "PrintAmountFormat", true) == 0)
                {
                    // PrintAmountFormat is stored and read back as an integer, like the counts
                    // above.
                    model.PrintAmountFormat = DataParse.GetInt(objParam.ParamValue);
                }
            }
            return model;
        }
        /// <summary>
        /// 保存打印机设置信息
        /// </summary>
        public ResultModel<bool> SavePrinterSetting(PrinterSettingMaster objPrinter)
        {
            ResultModel<bool> rstResult = new ResultModel<bool>();

            // A null model stops here with an error message and no database call; IsSuccess is not
            // set on this path.
            if (objPrinter == null)
            {
                rstResult.ErrorMessage = "数据为空不允许保存";
                return rstResult;
            }

            // All commands are collected first and run together at the end through one
            // ExecuteSqlTran call, not key by key.
            List<DBSQLCommand> lstBDSQLCommand = new List<DBSQLCommand>();
            // Every row carries the caller's LastUpdateBy and the model's ParamType, so each key
            // lands under the same type GetPrinterSetingModel reads.
            ParamMaster objParamMaster = new ParamMaster();
            objParamMaster.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster.ParamKey = "FooterBlankRow";
            // Integers are written with ToString, so DataParse.GetInt reads the same number back.
            objParamMaster.ParamValue = objPrinter.FooterBlankRow.ToString();
            objParamMaster.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster));

            ParamMaster objParamMaster1 = new ParamMaster();
            objParamMaster1.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster1.ParamKey = "PrintRowSpace";
            objParamMaster1.ParamValue = objPrinter.PrintRowSpace.ToString();
            objParamMaster1.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster1));

            ParamMaster objParamMaster2 = new ParamMaster();
            objParamMaster2.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster2.ParamKey = "PrintTickerNum";
            objParamMaster2.ParamValue = objPrinter.PrintTickerNum.ToString();
            objParamMaster2.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster2));

            ParamMaster objParamMaster3 = new ParamMaster();
            objParamMaster3.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster3.ParamKey = "PrintTickerReturnNum";
            objParamMaster3.ParamValue = objPrinter.PrintTickerReturnNum.ToString();
            objParamMaster3.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster3));

            ParamMaster objParamMaster4 = new ParamMaster();
            objParamMaster4.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster4.ParamKey = "PrintHOTickerNum";
            objParamMaster4.ParamValue = objPrinter.PrintHOTickerNum.ToString();
            objParamMaster4.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster4));

            ParamMaster objParamMaster5 = new ParamMaster();
            objParamMaster5.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster5.ParamKey = "PaperType";
            // Text settings such as PaperType, PrinterSales, PrinterLabel and SalesFontType are
            // passed on exactly as the model holds them.
            objParamMaster5.ParamValue = objPrinter.PaperType;
            objParamMaster5.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster5));

            ParamMaster objParamMaster6 = new ParamMaster();
            objParamMaster6.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster6.ParamKey = "PrintCustName";
            // Booleans are stored as "Y" or "N", the form the reader turns back into true only for
            // "Y".
            objParamMaster6.ParamValue = objPrinter.PrintCustName == true ? "Y" : "N";
            objParamMaster6.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster6));

            ParamMaster objParamMaster7 = new ParamMaster();
            objParamMaster7.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster7.ParamKey = "PrintItemCode";
            objParamMaster7.ParamValue = objPrinter.PrintItemCode == true ? "Y" : "N";
            objParamMaster7.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster7));

            ParamMaster objParamMaster8 = new ParamMaster();
            objParamMaster8.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster8.ParamKey = "PrinterSales";
            objParamMaster8.ParamValue = objPrinter.PrinterSales;
            objParamMaster8.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster8));

            ParamMaster objParamMaster9 = new ParamMaster();
            objParamMaster9.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster9.ParamKey = "PrinterLabel";
            objParamMaster9.ParamValue = objPrinter.PrinterLabel;
            objParamMaster9.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster9));

            // PrintFooter1 to 3, PrintTitle, PrintSeqPostfix and PrinterHO are read by
            // GetPrinterModelByParam but have no command in this list, so this method does not
            // write them.
            ParamMaster objParamMaster13 = new ParamMaster();
            objParamMaster13.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster13.ParamKey = "IsComNameLine";
            objParamMaster13.ParamValue = objPrinter.IsComNameLine == true ? "Y" : "N";
            objParamMaster13.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster13));

            ParamMaster objParamMaster14 = new ParamMaster();
            objParamMaster14.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster14.ParamKey = "SalesFontType";
            objParamMaster14.ParamValue = objPrinter.SalesFontType;
            objParamMaster14.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster14));

            ParamMaster objParamMaster15 = new ParamMaster();
            objParamMaster15.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster15.ParamKey = "IsPrintUnit";
            objParamMaster15.ParamValue = objPrinter.IsPrintUnit == true ? "Y" : "N";
            objParamMaster15.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster15));

            ParamMaster objParamMaster16 = new ParamMaster();
            objParamMaster16.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster16.ParamKey = "IsPrintSrcPrice";
            objParamMaster16.ParamValue = objPrinter.IsPrintSrcPrice == true ? "Y" : "N";
            objParamMaster16.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster16));

            ParamMaster objParamMaster17 = new ParamMaster();
            objParamMaster17.LastUpdateBy = objPrinter.LastUpdateBy;
            objParamMaster17.ParamKey = "PrintAmountFormat";
            objParamMaster17.ParamValue = objPrinter.PrintAmountFormat.ToString();
            objParamMaster17.ParamType = objPrinter.ParamType;
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster17));

            // The bool from ExecuteSqlTran becomes IsSuccess; ErrorMessage is set only by the null
            // check above.
            rstResult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstBDSQLCommand);
            return rstResult;
        }


        /// <summary>
        /// 保存是否打开开启打印开关机
        /// </summary>
        public ResultModel<bool> SaveIsNeedPrint(bool IsNeedPrint, string StaffId)
        {
            // Writes a single IsNeedPrint row as "Y" or "N", attributed to StaffId. It uses the
            // literal type "PrinterSetting" rather than a model's ParamType, and
            // GetPrinterModelByParam does not read this key.
            ResultModel<bool> rstResult = new ResultModel<bool>();
            List<DBSQLCommand> lstBDSQLCommand = new List<DBSQLCommand>();
            ParamMaster objParamMaster = new ParamMaster();
            objParamMaster.LastUpdateBy = StaffId;
            objParamMaster.ParamKey = "IsNeedPrint";
            objParamMaster.ParamValue = IsNeedPrint == true ? "Y" : "N";
            objParamMaster.ParamType = "PrinterSetting";
            lstBDSQLCommand.Add(ParamBLL.GetInstance().UpdateCommand(objParamMaster));

            // A one-command list still goes through ExecuteSqlTran, the same path
            // SavePrinterSetting uses, and its bool becomes IsSuccess.
            rstResult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstBDSQLCommand);
            return rstResult;
        }
    }
}
