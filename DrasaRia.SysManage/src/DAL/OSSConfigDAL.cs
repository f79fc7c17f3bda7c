/*
 * Stores and reads OSS settings in POS_OSSConfig: endpoint, access key id, access key secret,
 * bucket name and two extra fields. Add writes a row for a bucket by first deleting any rows with
 * the same Bucketname and then inserting, both in one command text. GetModelByOne fetches a single
 * row through the private GetList. It then maps that row with DataTableToList and returns the
 * first entity, or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
    public class OSSConfigDAL
    {


        /// <summary>
        /// A null or empty table gives an empty list. Columns holding DBNull leave the entity's
        /// default, and a missing column makes the DataRow indexer throw.
        /// </summary>
        public List<OSSConfigMaster> DataTableToList(DataTable dt)
        {
            List<OSSConfigMaster> modelList = new List<OSSConfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    OSSConfigMaster model = new OSSConfigMaster();
                    if (dr["Endpoint"] != DBNull.Value)
                    {
                        model.Endpoint = dr["Endpoint"].ToString();
                    }
                    if (dr["AccessKeyId"] != DBNull.Value)
                    {
                        model.AccessKeyId = dr["AccessKeyId"].ToString();
                    }
                    if (dr["AccessKeySecret"] != DBNull.Value)
                    {
                        model.AccessKeySecret = dr["AccessKeySecret"].ToString();
                    }
                    if (dr["Bucketname"] != DBNull.Value)
                    {
                        model.Bucketname = dr["Bucketname"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        public bool Add(OSSConfigMaster model)
        {

            StringBuilder strSql = new StringBuilder();
            // Both statements go to ExecuteNonQuery as one text. The delete removes earlier rows
            // with this Bucketname, so after a run that completes, one row for that name remains.
            strSql.Append("DELETE FROM POS_OSSConfig WHERE Bucketname=@Bucketname;  ");
            strSql.Append("insert into POS_OSSConfig(");
            strSql.Append("Endpoint,AccessKeyId,AccessKeySecret,Bucketname,Define1,Define2");
            strSql.Append(") values (");
            strSql.Append("@Endpoint,@AccessKeyId,@AccessKeySecret,@Bucketname,@Define1,@Define2");
            strSql.Append(") ;");
            // The positions of these parameters match the index assignments below. Define2 is
            // declared with size 19, while the others use 50.
            SQLiteParameter[] paramters = { 
					new SQLiteParameter("@Endpoint",DbType.String,50),
					new SQLiteParameter("@AccessKeyId",DbType.String,50),
					new SQLiteParameter("@AccessKeySecret",DbType.String,50),
					new SQLiteParameter("@Bucketname",DbType.String,50),
					new SQLiteParameter("@Define1",DbType.String,50),
					new SQLiteParameter("@Define2",DbType.String,19)};
            paramters[0].Value = model.Endpoint;
            paramters[1].Value = model.AccessKeyId;
            paramters[2].Value = model.AccessKeySecret;
            paramters[3].Value = model.Bucketname;
            paramters[4].Value = model.Define1;
            paramters[5].Value = model.Define2;
            // True when the count reported for the batch is positive. That count comes from
            // SQLHelper for both statements together.
            int affectedRows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), paramters);
            if (affectedRows > 0)
            {
                return true;
            }
            return false;
        }
        private DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("   SELECT * ");
            strSql.Append(" FROM POS_OSSConfig ");
            // "WHERE 1=1" lets any fragment be appended directly. That includes GetModelByOne's "
            // LIMIT 1 ", which is not a condition.
            strSql.Append(" WHERE 1=1  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取OSS配置(仅获取一个)
        /// </summary>
        /// <returns></returns>
        public OSSConfigMaster GetModelByOne()
        {
            // There is no ORDER BY, so the row returned is whichever one SQLite yields first.
            DataSet set = GetList(" LIMIT 1 ", null);
            List<OSSConfigMaster> list = null;
            // Returns null when the set is null or its first table has no rows. Otherwise it
            // returns the first mapped entity.
            if (set != null && (set.Tables[0] != null && set.Tables[0].Rows.Count > 0))
            {
                list = DataTableToList(set.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }
            return null;
        }

    }
}
