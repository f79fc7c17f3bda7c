/*
 * Reads the id and SysUpdateTime columns of a named table through the shared SQL helper. It then
 * maps the resulting rows into ItemDataSwap objects, holding both values as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.API
{
    public class APIItemDAL
    {

        public DataSet GetItemListByIdTime(string tableName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The name is wrapped in double quotes with inner quotes doubled, so a"b becomes
            // "a""b" and is read as one identifier; a null name is treated as empty.
            string quotedTableName = "\"" + (tableName ?? "").Replace("\"", "\"\"") + "\"";
            stringBuilder.AppendFormat(" SELECT id,SysUpdateTime FROM  {0}  ", quotedTableName);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), null);
        }


        public List<ItemDataSwap> DataItemTableToList(DataTable dt)
        {
            List<ItemDataSwap> modelList = new List<ItemDataSwap>();
            // A null table or a table with no rows yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    ItemDataSwap model = new ItemDataSwap();
                    // Id is read unconditionally, so the table must have that column; a DBNull
                    // cell leaves Id unset.
                    if (row["Id"] != DBNull.Value)
                    {
                        model.Id = row["Id"].ToString();
                    }                                 
                    // SysUpdateTime is optional: if the column is absent or the cell is DBNull,
                    // SysUpdateTime is left unset.
                    if (dt.Columns.Contains("SysUpdateTime"))
                    {
                        if (row["SysUpdateTime"] != DBNull.Value)
                        {
                            model.SysUpdateTime = row["SysUpdateTime"].ToString();
                        }
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

    }


}
