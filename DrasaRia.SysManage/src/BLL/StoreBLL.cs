/*
 * Business layer for the store record: a lazily created shared instance holds one StoreDAL and
 * forwards most calls to it, adding parameter building, ResultModel wrapping and a few direct SQL
 * statements. InsertUser, GetLoginImageByUpdate and UpdateIsUpload bypass the dal and run their
 * SQL through SQLHelper's shared helper against POS_User and Pos_Store. GetLinkagesModel and
 * GetStockflowModel never touch the database. They filter an already loaded parameter list by the
 * target model's ParamType and copy recognised keys into that model. GetSysStore takes the first
 * row of a config query as the current store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.DAL;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// Store所有的业务逻辑操作
    /// </summary>
    public class StoreBLL
    {
        /// <summary>
        /// 实例对象
        /// </summary>
        private static StoreBLL instance = null;
        /// <summary>
        /// Store数据库操作对象
        /// </summary>
        private readonly StoreDAL dal = new StoreDAL();

        /// <summary>
        /// 构造函数
        /// </summary>
        private StoreBLL()
        {

        }

        /// <summary>
        /// 获取StoreBLL对象
        /// </summary>
        /// <returns></returns>
        public static StoreBLL GetInstance()
        {
            // Created on the first call and reused afterwards, so every caller works through the
            // same StoreDAL.
            if (instance == null)
            {
                instance = new StoreBLL();
            }
            return instance;
        }

        /// <summary>
        /// 修改Store
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(StoreMaster model)
        {
            var result = new ResultModel<string>();
            //数据保存
            var Flag = dal.Update(model);
            // IsSuccess mirrors the data layer's flag; nothing else on the result is set.
            result.IsSuccess = Flag;
            return result;
        }
        /// <summary>
        /// 操作UserMaster表 （PosAdmin）
        /// </summary>
        public void InsertUser(StoreMaster model)
        {
            // A null UserName or Password is stored as an empty string, and model.Id is converted
            // to text for StoreId. The row count from ExecuteNonQuery is ignored, so this method
            // reports neither success nor failure.
            var strSql = new StringBuilder();
            //在PosAdmin操作UserMaster表
            strSql.Append(" INSERT INTO POS_User(UserName,Password,StoreId)VALUES(@UserName,@Password,@StoreId); ");
            SQLiteParameter[] parameter = new SQLiteParameter[]
            {
                new SQLiteParameter("@UserName", model.UserName ?? string.Empty),
                new SQLiteParameter("@Password", model.Password ?? string.Empty),
                new SQLiteParameter("@StoreId", Convert.ToString((object)model.Id))
            };
            //写入本地
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter);
            // The logged text is the statement with its @ placeholders, so the inserted values
            // themselves do not appear in the log.
            Log.SaveLogByBusiness("注册云账号时，写入本地库账号信息："+strSql.ToString());
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="storeMaster"></param>
        /// <returns></returns>
        public string Vertify(StoreMaster storeMaster)
        {
            // The phone number is optional. An empty value passes, and a non-empty one passes if
            // either the cellphone check or the landline check accepts it. For example, an empty
            // MobileNo with a StoreName set returns "".
            if (!string.IsNullOrEmpty(storeMaster.MobileNo)
                && !Utils.checkCellphone(storeMaster.MobileNo)
                && !Utils.checkTelephone(storeMaster.MobileNo))
            {
                return "请输入合法的联系电话";
            }
            // Checked after the phone, so when both are bad the phone message is the one returned.
            if (string.IsNullOrEmpty(storeMaster.StoreName))
            {
                return "店铺名称不能为空";
            }
            // An empty string means the store passed; callers test for emptiness, not a bool.
            return "";
        }

        /// <summary>
        /// 得到一个model对象。
        /// </summary>
        public StoreMaster GetModel(string code)
        {
            // The argument named code is matched against the id column. There is no try/catch
            // here, so query errors propagate to the caller.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id",System.Data.DbType.String,50)};
            parameter[0].Value = code;

            // The fragment starts with AND and extends the data layer's own condition; with
            // several matches, only the first row is used.
            DataSet ds = dal.GetList(" AND id = @Id", parameter);
            List<StoreMaster> stores = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                stores = dal.DataTableToList(ds.Tables[0]);
                if (stores != null && stores.Count > 0)
                {
                    return stores[0];
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<StoreMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // No row or table check here; an empty table goes straight to dal.DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<StoreMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Uses this class's DataTableToList, so an empty page yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得对象实体
        /// </summary>
        public List<StoreMaster> DataTableToList(DataTable dt)
        {
            // A null or rowless table yields this empty list instead of null.
            List<StoreMaster> stores = new List<StoreMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                stores = dal.DataTableToList(dt);
            }
            
            return stores;
        }
        /// <summary>
        /// 获取当前门店信息
        /// </summary>
        /// <returns></returns>
        public StoreMaster GetSysStore()
        {
            // An empty condition and null parameters leave the row choice to GetListByConfig; the
            // first row, if any, is taken as the current store and null is returned otherwise.
            var dataset = dal.GetListByConfig(string.Empty, null);
            var lst = DataTableToList(dataset.Tables[0]);
            if (lst != null && lst.Count > 0)
            {
                return lst[0];
            }
            return null;
        }
        /// <summary>
        /// 更新后台参数，只更新注册时的信息
        /// </summary>
        /// <param name="strRegCompany"></param>
        /// <returns></returns>
        public bool SetStoreRegInfo(string strRegCompany)
        {
            // Forwards the registration company text unchanged; the bool is the data layer's
            // result.
            return dal.SetStoreRegInfo(strRegCompany);
        }
        /// <summary>
        /// 运维平台注册之后，本地注册信息同步
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="StoreSysCode"></param>
        /// <param name="expiretionTime"></param>
        /// <param name="strUserId"></param>
        /// <param name="strPass"></param>
        /// <param name="strStoreName"></param>
        /// <returns></returns>
        public bool RegYunStoreInfo(string StoreId, string StoreSysCode, string expiretionTime, string strUserId, string strPass, string strStoreName)
        {
            // All six values pass through unchanged to the data layer, including expiretionTime as
            // text.
            return dal.RegYunStoreInfo(StoreId, StoreSysCode, expiretionTime, strUserId, strPass, strStoreName);
        }
        public bool UpStoreExpiretime(string StoreId, string expiretionTime)
        {
            return dal.UpStoreExpiretime(StoreId, expiretionTime);
        }
        public bool UpStoreParentId(string StoreId, string ParentId, string StoreVersionType, string ExpiretionTime,string IsCheckPos)
        {
            return dal.UpStoreParentId(StoreId, ParentId, StoreVersionType, ExpiretionTime,IsCheckPos);
        }
        /// <summary>
        /// 更新收钱吧，美团，会员码号段
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="strEleBindingStatus"></param>
        /// <param name="strMeituanBindingStatus"></param>
        /// <param name="strMicroBindingStatus"></param>
        /// <param name="storeTh3dChanne"></param>
        /// <returns></returns>
        public bool UpStoreByYun(string StoreId, string strEleBindingStatus
            , string strMeituanBindingStatus, string strMicroBindingStatus
            , string storeTh3dChanne)
        {
            return dal.UpStoreByYun(StoreId, strEleBindingStatus, strMeituanBindingStatus, strMicroBindingStatus, storeTh3dChanne);
        }
        /// <summary>
        /// 更新门店优惠券已购买类型 租用券|授权券
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="strBuyProducts"></param>
        /// <returns></returns>
        public bool UpStoreByYunBuyProducts(string StoreId, string strBuyProducts)
        {
            return dal.UpStoreByYunBuyProducts(StoreId, strBuyProducts);
        }
        /// <summary>
        /// Takes no store id; which rows are cleared is decided inside the data layer.
        /// </summary>
        public bool ClearYunStoreInfo()
        {
            return dal.ClearYunStoreInfo();
        }
        public bool ClearYunOnlinePay()
        {
            return dal.ClearYunOnlinePay();
        }
        /// <summary>
        /// 云类型用户第一次登陆的时候将 账号密码保存
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strStoreId"></param>
        /// <param name="strStoreSysCode"></param>
        /// <returns></returns>
        public bool ActiveYunStoreInfo(string strUserName, string strPassword, string strStoreId, string strStoreSysCode)
        {
            // Forwards the four values unchanged and returns the data layer's flag.
            return dal.ActiveYunStoreInfo(strUserName, strPassword, strStoreId, strStoreSysCode);
        }
        /// <summary>
        /// 设置强制清除数据的标志
        /// </summary>
        /// <returns></returns>
        public bool SetStoreClearFlag(string storeId, string storeClearFlag)
        {
            return dal.SetStoreClearFlag(storeId, storeClearFlag);
        }
        public bool UpStoreSmsCheck(string storeId, string flag)
        {
            return dal.UpStoreSmsCheck(storeId, flag);
        }
        #region 门店电子面单参数
        public List<StoreElecsetting> GetStoreElecsettings(string StoreId)
        {
            SQLiteParameter[] parameter = null;

            // This fragment carries its own where keyword, unlike the AND fragments passed to
            // GetList.
            string strWhere = " where " + "storeId" + " = @StoreId";
            parameter = new SQLiteParameter[]
		    {
			    new SQLiteParameter("@StoreId", System.Data.DbType.String, 50),

		    };
            parameter[0].Value = StoreId;
            DataSet dataSet = dal.GetStoreElecsetting(strWhere, parameter);

            // Runs the same query as GetStoreElecsetting and converts the DataSet into a typed
            // list.
            return dal.GetListStoreElecsetting(dataSet);
        }
        /// <summary>
        /// Same filter as GetStoreElecsettings, but it returns the raw DataSet for callers that
        /// bind tables.
        /// </summary>
        public DataSet GetStoreElecsetting(string StoreId)
        {
            SQLiteParameter[] parameter = null;

            string strWhere = " where " + "storeId" + " = @StoreId";
            parameter = new SQLiteParameter[]
		    {
			    new SQLiteParameter("@StoreId", System.Data.DbType.String, 50),

		    };
            parameter[0].Value = StoreId;
            return dal.GetStoreElecsetting(strWhere, parameter);
        }

        public bool DeleteStoreElecsetting()
        {
            // Takes no store id, so the rows removed are chosen by the data layer alone.
            return dal.DeleteStoreElecsetting();
        }
        #endregion
        #region 牌照联动
        public LinkagesParam GetLinkagesModel(List<ParamMaster> lst)
        {
            // A new model is returned even for null or empty input, so its own defaults stand, and
            // its ParamType is the filter used below.
            LinkagesParam model = new LinkagesParam();
            if (lst == null || lst.Count <= 0)
            {
                return model;
            }
            // ParamType is compared case-insensitively with model.ParamType, so only parameters of
            // the linkage type are read.
            List<ParamMaster> lstLin = lst.FindAll(p =>
            {
                return string.Compare(p.ParamType, model.ParamType, true) == 0;
            });
            if (lstLin != null)
            {
                for (int i = 0; i < lstLin.Count; i++)
                {
                    ParamMaster itemM = lstLin[i];
                    // Keys match case-insensitively, and a later row with the same key overwrites
                    // an earlier one. An empty or null value becomes "0"; for example, ParamKey
                    // "FBADMLOGINSY" with value "" sets fbadmLoginSy to "0".
                    if (string.Compare(itemM.ParamKey, "fbadmLoginSy", true) == 0)
                    {
                        model.fbadmLoginSy = !string.IsNullOrEmpty(itemM.ParamValue) ? itemM.ParamValue ?? "" : "0";
                    }
                    if (string.Compare(itemM.ParamKey, "subStoreDisc", true) == 0)
                    {
                        model.subStoreDisc = !string.IsNullOrEmpty(itemM.ParamValue) ? itemM.ParamValue ?? "" : "0";
                    }
                    if (string.Compare(itemM.ParamKey, "subStaffStatus", true) == 0)
                    {
                        model.subStaffStatus = !string.IsNullOrEmpty(itemM.ParamValue) ? itemM.ParamValue ?? "" : "0";
                    }
                    if (string.Compare(itemM.ParamKey, "subStoreMinDis", true) == 0)
                    {
                        model.subStoreMinDis = !string.IsNullOrEmpty(itemM.ParamValue) ? itemM.ParamValue ?? "" : "0";
                    }

                    // The BaseCZPaySetting key fills the custRechargeIsPBank field, with the same
                    // empty-to-"0" rule.
                    if (string.Compare(itemM.ParamKey, "BaseCZPaySetting", true) == 0)
                    {
                        model.custRechargeIsPBank = string.IsNullOrEmpty(itemM.ParamValue) ? "0" : itemM.ParamValue;
                    }
                }
            }
            return model;
        }
        #endregion
        #region 库存单据设置
        public StockflowSetting GetStockflowModel(List<ParamMaster> lst)
        {
            // Follows the same scheme as GetLinkagesModel, using the stockflow model's ParamType
            // and a single key, StockOrderTemplate.
            StockflowSetting model = new StockflowSetting();
            if (lst == null || lst.Count <= 0)
            {
                return model;
            }
            List<ParamMaster> lstLin = lst.FindAll(p =>
            {
                return string.Compare(p.ParamType, model.ParamType, true) == 0;
            });
            if (lstLin != null)
            {
                for (int i = 0; i < lstLin.Count; i++)
                {
                    ParamMaster itemM = lstLin[i];
                    if (string.Compare(itemM.ParamKey, "StockOrderTemplate", true) == 0)
                    {
                        model.stockOrderTemplate = !string.IsNullOrEmpty(itemM.ParamValue) ? itemM.ParamValue ?? "" : "0";
                    }
                }
            }
            return model;
        }
        #endregion
        /// <summary>
        /// 更新登录图片 和 logo图片
        /// </summary>
        /// <param name="LoginImg"></param>
        /// <param name="LogoImg"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateLoginImg(string LoginImg, string LogoImg, string id)
        {
            return dal.UpdateLoginImg(LoginImg,LogoImg,id);
        }
        /// <summary>
        /// 获取登录图片跟 logo图片
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public System.Data.DataTable GetLoginImageByUpdate(string storeId)
        {
            StringBuilder sbSql = new StringBuilder();
            // WHERE 1=1 lets the id test follow as an AND clause; the first table of the result is
            // returned directly, with columns loginImgUrl and logoImgUrl.
            string strSql = @" SELECT loginImgUrl ,logoImgUrl  FROM Pos_Store  WHERE 1=1  AND id = @storeId ";
            sbSql.Append(strSql);
            List<SQLiteParameter> listPara = new List<SQLiteParameter>();
            listPara.Add(new SQLiteParameter("@storeId", storeId));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql.ToString(), listPara.ToArray()).Tables[0];
        }
        /// <summary>
        /// 更新标识
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public bool UpdateIsUpload(string storeId)
        {
           
            StringBuilder sbSql = new StringBuilder();
            // Returns true only if at least one Pos_Store row changed, so an unknown storeId gives
            // false.
            string strSql = @" Update Pos_Store set IsUpload = 2 WHERE 1=1  AND id = @storeId ";
            sbSql.Append(strSql);
            List<SQLiteParameter> listPara = new List<SQLiteParameter>();
            listPara.Add(new SQLiteParameter("@storeId", storeId));
            int temp = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sbSql.ToString(), listPara.ToArray());
            if (temp > 0)
            {
                return true;
            }
            else 
            {
                return false;
            }
          
        }
        /// <summary>
        /// yun版本转换为普通版本
        /// </summary>
        /// <returns></returns>
        public bool UpdateSvStoreVersionType()
        {
            // Takes no arguments; which store rows change is decided in the data layer.
            return dal.UpdateSvStoreVersionType();
        }
    }
}
