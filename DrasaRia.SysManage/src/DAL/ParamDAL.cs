/*
 * Keeps store parameters in two places. Store-level parameters live in SQLite tables, and
 * per-machine hardware settings live in ini files under the Config folder. The database half
 * builds SQL from a fixed prefix plus an optional caller fragment, maps rows to ParamMaster, and
 * inserts a parameter only when its type and key are absent. It also returns update commands for
 * the caller to execute. The ini half exposes static string properties: each get reads the file
 * from disk, and each set first makes sure the directory and file exist, then writes the key.
 * Reads never create anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 门店参数 POS_StoreParam；电子秤、LED屏、消磁器、消费机等本机硬件参数存于 Config 下的 ini 文件
    /// </summary>
    public class ParamDAL
    {
        #region Define

        /// <summary>
        /// Serves as both the capacity of the read buffer and the size passed to
        /// GetPrivateProfileString, so an ini value longer than this cannot be read back whole.
        /// </summary>
        private const int MAX_LEN = 500;
        /// <summary>
        /// Folder name handed to ConfigDAL.GetFilesPath and GetFullPath; both ini files are
        /// resolved inside it.
        /// </summary>
        private static string _IniFilePath = "Config";
        /// <summary>
        /// Every hardware property (scale, demagnetizer, LED) uses this file together with
        /// _HardwareSection; only the XFJ properties use the second file/section pair.
        /// </summary>
        private static string _HardwareIniFileName = "HardwareSetting.ini";
        private static string _HardwareSection = "HardwareSetting";
        private static string _XFJIniFileName = "XFJSetting.ini";
        private static string _XFJSection = "XFJSetting";

        #endregion

        #region 数据库参数

        /// <summary>
        /// 获得数据列表（strWhere 以 AND 开头）
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // The "WHERE 1=1" prefix lets an optional fragment always start with AND. With a null
            // or empty strWhere the whole table is returned. The parameter array is passed through
            // unchanged, so its names must match those used in the fragment.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM POS_StoreParam WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得联动参数列表（strWhere 以 AND 开头）
        /// </summary>
        public DataSet GetLinkagesList(string strWhere, SQLiteParameter[] parameter)
        {
            // Follows the same pattern as GetList, but over POS_StoreLinkagesParam; an empty
            // fragment returns every linkage row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM POS_StoreLinkagesParam WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得门店数据字典
        /// </summary>
        public DataSet GetStoreDicItem(string typeNo)
        {
            // typeNo is bound as a parameter rather than concatenated, and rows come back ordered
            // by sortNo.
            SQLiteParameter[] parameters = { new SQLiteParameter("@typeNo", typeNo) };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT * FROM pos_store_dictitem WHERE typeNo=@typeNo ORDER BY sortNo;", parameters);
        }

        /// <summary>
        /// Maps each row to a ParamMaster, and a null table gives an empty list. The row indexer is
        /// used directly, so the table must contain all eight columns read here or the lookup
        /// throws. A DBNull value just leaves that property at its default. IsUpload is the only
        /// field converted, through DataParse.GetInt.
        /// </summary>
        public List<ParamMaster> DataTableToList(DataTable dt)
        {
            List<ParamMaster> modelList = new List<ParamMaster>();
            for (int n = 0; dt != null && n < dt.Rows.Count; n++)
            {
                DataRow dr = dt.Rows[n];
                ParamMaster model = new ParamMaster();
                if (dr["Id"] != DBNull.Value) model.Id = dr["Id"].ToString();
                if (dr["StoreId"] != DBNull.Value) model.StoreId = dr["StoreId"].ToString();
                if (dr["ParamKey"] != DBNull.Value) model.ParamKey = dr["ParamKey"].ToString();
                if (dr["ParamValue"] != DBNull.Value) model.ParamValue = dr["ParamValue"].ToString();
                if (dr["ParamType"] != DBNull.Value) model.ParamType = dr["ParamType"].ToString();
                if (dr["IsUpload"] != DBNull.Value) model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                if (dr["LastUpdateTime"] != DBNull.Value) model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                if (dr["LastUpdateBy"] != DBNull.Value) model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                modelList.Add(model);
            }
            return modelList;
        }

        /// <summary>
        /// 按参数类型和参数Key更新参数值（标记为未上传）
        /// </summary>
        public DBSQLCommand UpdateCommand(ParamMaster model)
        {
            // Builds the statement but does not run it; the caller executes the returned
            // DBSQLCommand. The match uses only ParamType and ParamKey, so every row with that
            // pair is changed whatever its StoreId, and IsUpload is reset to 0 each time.
            DBSQLCommand command = new DBSQLCommand();
            command.Sql = "UPDATE POS_StoreParam SET ParamValue=@ParamValue, IsUpload=0, LastUpdateTime=@LastUpdateTime, LastUpdateBy=@LastUpdateBy WHERE ParamType=@ParamType AND ParamKey=@ParamKey;";
            command.Parameters = new SQLiteParameter[] {
                new SQLiteParameter("@ParamValue", model.ParamValue),
                new SQLiteParameter("@LastUpdateTime", string.IsNullOrEmpty(model.LastUpdateTime) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : model.LastUpdateTime),
                new SQLiteParameter("@LastUpdateBy", model.LastUpdateBy),
                new SQLiteParameter("@ParamType", model.ParamType),
                new SQLiteParameter("@ParamKey", model.ParamKey) };
            return command;
        }

        /// <summary>
        /// 参数类型下不存在该Key时新增一条参数
        /// </summary>
        public bool Add(ParamMaster model)
        {
            // INSERT … SELECT … WHERE NOT EXISTS adds a row only when no row has the same
            // ParamType and ParamKey. A repeated call therefore changes nothing and returns false,
            // while true means one row was added. Unlike UpdateCommand, this ignores the model's
            // LastUpdateTime and always stamps the current time.
            string strSql = "INSERT INTO POS_StoreParam(Id,StoreId,ParamKey,ParamValue,ParamType,IsUpload,LastUpdateTime,LastUpdateBy) "
                + "SELECT @Id,@StoreId,@ParamKey,@ParamValue,@ParamType,0,@LastUpdateTime,@LastUpdateBy "
                + "WHERE NOT EXISTS(SELECT 1 FROM POS_StoreParam WHERE ParamType=@ParamType AND ParamKey=@ParamKey);";
            // An empty Id is replaced by a new GUID in "N" format, which is 32 hex digits without
            // hyphens; a given Id is used as is.
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Id", string.IsNullOrEmpty(model.Id) ? Guid.NewGuid().ToString("N") : model.Id),
                new SQLiteParameter("@StoreId", model.StoreId),
                new SQLiteParameter("@ParamKey", model.ParamKey),
                new SQLiteParameter("@ParamValue", model.ParamValue),
                new SQLiteParameter("@ParamType", model.ParamType),
                new SQLiteParameter("@LastUpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new SQLiteParameter("@LastUpdateBy", model.LastUpdateBy) };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, parameters) > 0;
        }

        #endregion

        #region 本机硬件参数（ini）

        /// <summary>
        /// These properties do no caching. A get reads the key from the file on every access, and a
        /// set writes it immediately through WriteIni. An absent key or absent file reads back as
        /// the empty default passed in ReadIni, so callers must treat "" as unset.
        /// </summary>
        public static string LinkElecScale
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecScale"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecScale", value); }
        }
        public static string LinkElecBrand
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecBrand"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecBrand", value); }
        }
        public static string LinkElecScalePort
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecScalePort"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecScalePort", value); }
        }
        public static string LinkElecScaleBaudRate
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleBaudRate"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleBaudRate", value); }
        }
        public static string LinkElecScaleXS
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleXS"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleXS", value); }
        }
        public static string LinkElecAccum
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecAccum"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecAccum", value); }
        }
        public static string LinkElecOpenWin
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecOpenWin"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecOpenWin", value); }
        }
        public static string LinkElecAutoConfirm
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecAutoConfirm"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecAutoConfirm", value); }
        }
        public static string LinkElecScaleTransType
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleTransType"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecScaleTransType", value); }
        }
        public static string LinkElecTimeInterval
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkElecTimeInterval"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkElecTimeInterval", value); }
        }
        public static string LinkStableWeight
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkStableWeight"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkStableWeight", value); }
        }
        public static string LinkChannel
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkChannel"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkChannel", value); }
        }
        public static string LinkXcIsOpenDemagnetizing
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcIsOpenDemagnetizing"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcIsOpenDemagnetizing", value); }
        }
        public static string LinkXcControllerType
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcControllerType"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcControllerType", value); }
        }
        public static string LinkXcPort
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcPort"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcPort", value); }
        }
        public static string LinkXcBaudrate
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcBaudrate"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcBaudrate", value); }
        }
        public static string LinkXcConnectTime
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcConnectTime"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcConnectTime", value); }
        }
        public static string LinkXcScanDegen
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LinkXcScanDegen"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LinkXcScanDegen", value); }
        }
        public static string IsOpenLed
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "IsOpenLed"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "IsOpenLed", value); }
        }
        public static string LedBrand
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedBrand"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedBrand", value); }
        }
        public static string LedScalePort
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedScalePort"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedScalePort", value); }
        }
        public static string LedBaudRate
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedBaudRate"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedBaudRate", value); }
        }
        public static string LedStunt
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedStunt"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedStunt", value); }
        }
        public static string LedWidth
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedWidth"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedWidth", value); }
        }
        public static string Ledheight
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "Ledheight"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "Ledheight", value); }
        }
        public static string LedVelocity
        {
            get { return ReadIni(_HardwareIniFileName, _HardwareSection, "LedVelocity"); }
            set { WriteIni(_HardwareIniFileName, _HardwareSection, "LedVelocity", value); }
        }

        /// <summary>
        /// These four keys go to XFJSetting.ini and its own section, kept apart from the hardware
        /// file.
        /// </summary>
        public static string XFJPort
        {
            get { return ReadIni(_XFJIniFileName, _XFJSection, "XFJPort"); }
            set { WriteIni(_XFJIniFileName, _XFJSection, "XFJPort", value); }
        }
        public static string XFJBaudRate
        {
            get { return ReadIni(_XFJIniFileName, _XFJSection, "XFJBaudRate"); }
            set { WriteIni(_XFJIniFileName, _XFJSection, "XFJBaudRate", value); }
        }
        public static string XFJName
        {
            get { return ReadIni(_XFJIniFileName, _XFJSection, "XFJName"); }
            set { WriteIni(_XFJIniFileName, _XFJSection, "XFJName", value); }
        }
        public static string XFJPostMethod
        {
            get { return ReadIni(_XFJIniFileName, _XFJSection, "XFJPostMethod"); }
            set { WriteIni(_XFJIniFileName, _XFJSection, "XFJPostMethod", value); }
        }

        /// <summary>
        /// 创建消费机配置文件（不存在时）
        /// </summary>
        public static void CreateXFJPath()
        {
            // Writes do not need this call, since WriteIni creates the file itself; it is useful
            // for making the file exist before anything is read.
            CreateIniFile(_XFJIniFileName);
        }

        private static void CreateIniFile(string fileName)
        {
            // The directory is created first because writing the file into a missing folder would
            // fail.
            string iniFilesPath = ConfigDAL.GetFilesPath(_IniFilePath);
            if (!Directory.Exists(iniFilesPath))
            {
                Directory.CreateDirectory(iniFilesPath);
            }
            string fullName = ConfigDAL.GetFullPath(_IniFilePath, fileName);
            // An existing file is left untouched, so its keys survive. A new file starts empty,
            // and keys are added later by WritePrivateProfileString.
            if (!File.Exists(fullName))
            {
                File.WriteAllText(fullName, "", Encoding.Default);
            }
        }

        private static string ReadIni(string fileName, string section, string key)
        {
            StringBuilder temp = new StringBuilder(MAX_LEN);
            // Builds the path through ConfigDAL.GetFullPath on each call and never creates the
            // file, so a read before any write returns the empty default.
            ConfigDAL.GetPrivateProfileString(section, key, "", temp, MAX_LEN, ConfigDAL.GetFullPath(_IniFilePath, fileName));
            return temp.ToString();
        }

        private static void WriteIni(string fileName, string section, string key, string value)
        {
            // Runs before every write, so the first set of any property creates both the Config
            // folder and the file.
            CreateIniFile(fileName);
            ConfigDAL.WritePrivateProfileString(section, key, value, ConfigDAL.GetFullPath(_IniFilePath, fileName));
        }

        #endregion
    }
}
