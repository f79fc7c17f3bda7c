/*
 * Wraps category storage with query building. Most public methods build a SQL filter fragment
 * beginning with "and", bind its values as SQLite parameters and pass both to one shared
 * CategoryDAL. The returned DataSet is then turned into CategoryMaster lists, single models,
 * counts or strings. Callers get the object through getInstance, which creates the only instance
 * on first use, so every caller shares the same dal field. Several root-level queries keep only
 * root categories whose code equals the first two characters of a category code that items point
 * to. GetMaxCodeByPID derives the next child code from the parent's code and its highest existing
 * child.
 */
namespace DrasaRia.ItemManage.BLL
{
    using DrasaRia.Common;
    using DrasaRia.ItemManage.DAL;
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;
    using System.Text;

    public class CategoryBLL
    {
        /// <summary>
        /// Stays null until the first getInstance call assigns it; after that, every call returns
        /// this object.
        /// </summary>
        private static CategoryBLL instance;
        /// <summary>
        /// Created once per instance and reused by every query and update in this class.
        /// </summary>
        private readonly CategoryDAL dal = new CategoryDAL();

        /// <summary>
        /// Private, so the only way to obtain an instance is getInstance.
        /// </summary>
        private CategoryBLL()
        {
        }

        /// <summary>
        /// Counts non-deleted rows that already use the model's CateCode. If one or more exist, it
        /// sets ErrorMessage and returns without calling dal.Add. Either way, TTLCount tells the
        /// caller how many live rows already held the code.
        /// </summary>
        public ResultModel<string> Add(CategoryMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // The IsDelete=0 condition lets a code from a row marked deleted be reused.
            string strWhere = " and CateCode=@nameOrCode and IsDelete=0 ";
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@nameOrCode", DbType.String, 50) };
            parameterArray[0].Value = model.CateCode;
            result.TTLCount = this.GetRecordCount(strWhere, parameterArray);
            if (result.TTLCount >= 1)
            {
                result.ErrorMessage = "类别编码已存在";
                return result;
            }
            result.IsSuccess = this.dal.Add(model);
            return result;
        }

        public DBSQLCommand AddDBSQLCommand(CategoryMaster model)
        {
            return this.dal.AddDBSQLCommand(model);
        }

        public bool Delete(string Id)
        {
            return this.dal.Delete(Id);
        }

        /// <summary>
        /// Returns an empty list, never null, when the table is null or has no rows. Only a
        /// non-empty table reaches the data layer's conversion.
        /// </summary>
        public List<CategoryMaster> DataTableToList(DataTable dt)
        {
            List<CategoryMaster> list = new List<CategoryMaster>();
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                list = this.dal.DataTableToList(dt);
            }
            return list;
        }

        /// <summary>
        /// With a non-empty argument, it filters on ca.ID, an alias defined in the data layer's
        /// query. With a null or empty argument, no filter and no parameters are passed, so the
        /// result only says whether that query counts any row.
        /// </summary>
        public bool VerifyCount(string nameOrCode)
        {
            string whereClause = string.Empty;
            SQLiteParameter[] parameters = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                whereClause = " and ca.ID =@nameOrCode";
                parameters = new SQLiteParameter[] { new SQLiteParameter("@nameOrCode", DbType.String, 100) };
                parameters[0].Value = nameOrCode;
            }
            return (this.dal.VerifyCount(whereClause, parameters) > 0);
        }

        /// <summary>
        /// Takes the first column of the first row of the unfiltered GetCategory result. It returns
        /// an empty string when the set or its first table is missing or has no rows.
        /// </summary>
        public string GetCategory()
        {
            string firstCategory = string.Empty;
            DataSet set = this.dal.GetCategory("", null);
            if (((set != null) && (set.Tables != null)) && ((set.Tables[0] != null) && (set.Tables[0].Rows.Count > 0)))
            {
                firstCategory = set.Tables[0].Rows[0][0].ToString();
            }
            return firstCategory;
        }

        /// <summary>
        /// Returns CateName of the first row matching the id. An empty argument drops the filter,
        /// so the first row of the unfiltered query is used instead.
        /// </summary>
        public string GetCategoryParent(string nameOrCode)
        {
            string cateName = string.Empty;
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and id=@nameOrCode ";
                parameters = new SQLiteParameter[] { new SQLiteParameter("@nameOrCode", DbType.String, 50) };
                parameters[0].Value = nameOrCode;
            }
            DataSet categoryParent = this.dal.GetCategoryParent(strWhere, parameters);
            if (((categoryParent != null) && (categoryParent.Tables != null)) && ((((categoryParent.Tables[0] != null) && (categoryParent.Tables[0].Rows != null)) && (categoryParent.Tables[0].Rows.Count > 0))))
            {
                cateName = categoryParent.Tables[0].Rows[0]["CateName"].ToString();
            }
            return cateName;
        }

        /// <summary>
        /// One parameter feeds both placeholders, so the count covers the category itself plus rows
        /// whose pid names it as parent. An empty argument counts without any filter.
        /// </summary>
        public int GetCount(string nameOrCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = "and ( id=@nameOrCode or pid=@nameOrCode )";
                parameter = new SQLiteParameter[] { new SQLiteParameter("@nameOrCode", DbType.String, 50) };
                parameter[0].Value = nameOrCode;
            }
            return this.dal.GetCount(strWhere, parameter);
        }

        /// <summary>
        /// Passing catoryId excludes that row through Id&lt;&gt;, so a record being edited does not
        /// clash with its own name. With an empty id, every row with the name counts. No IsDelete
        /// condition is added, so rows marked deleted also count. With both arguments empty the
        /// filter is empty, and the result is true if any row exists.
        /// </summary>
        public bool IsNameExist(string cateName, string catoryId)
        {
            string whereClause = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            cateName = Utils.ReplaceSQLiteCharacters(cateName);
            catoryId = Utils.ReplaceSQLiteCharacters(catoryId);
            if (!string.IsNullOrEmpty(cateName))
            {
                whereClause = " and CateName = @cateName";
                list.Add(new SQLiteParameter("@cateName", cateName));
            }
            if (!string.IsNullOrEmpty(catoryId))
            {
                whereClause = whereClause + " and Id<>@catoryId";
                list.Add(new SQLiteParameter("@catoryId", catoryId));
            }
            return (this.dal.GetRecordCount(whereClause, list.ToArray()) > 0);
        }

        /// <summary>
        /// Queries through SQLHelper directly instead of the dal. It returns non-deleted categories
        /// ordered by catecode, or null when no DataSet comes back.
        /// </summary>
        public DataTable DataTableCategory()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM POS_Category WHERE IsDelete=0 ");
            builder.AppendFormat(" order by catecode asc ", 1, 0x3e8);
            DataSet set = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), null);
            if (set != null)
            {
                return set.Tables[0];
            }
            return null;
        }

        /// <summary>
        /// Keeps visible root categories (PId '0', IsShowFront '1') whose code equals the first two
        /// characters of a category code used by items with five-character item codes and
        /// MeasureFlag Z or S. The subquery has no WHERE, so every item condition sits in the LEFT
        /// JOIN's ON clause. Items that fail them get a null B row, and the closing HAVING drops
        /// those groups.
        /// </summary>
        public List<CategoryMaster> GetAIBarModelByRoot(string strItemCate, string shoppeId)
        {
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            string strWhere = " AND PId='0' AND IsShowFront='1' ";
            string baseWhere = strWhere;
            strWhere = baseWhere + " AND CateCode IN ( SELECT substr(b.CateCode, 1, 2) CateCode FROM POS_Item A LEFT JOIN POS_Category B ON A.CategoryId = B.id AND length(b.CateCode ) >= 2 AND ifnull(a.IsSys, 0 ) = 0 AND  a.IsDelete=0 AND LENGTH(A.itemcode) =5 AND (A.MeasureFlag='Z' OR A.MeasureFlag='S') ";
            if (!string.IsNullOrEmpty(strItemCate))
            {
                // strItemCate is a comma-separated id list. For example, "3,5" on an empty
                // parameter list becomes B.id in(@itemCate0,@itemCate1).
                strWhere = strWhere + " AND B.id in(" + ToInParameters(strItemCate, "itemCate", list) + ") ";
            }
            if ((shoppeId != null) && !string.IsNullOrEmpty(shoppeId))
            {
                // Also limits the prefixes to non-deleted categories holding items that
                // POS_Itemext links to any listed shoppe. Parameter numbering continues from the
                // list's count: after "3,5", shoppeId "9" binds as @shoppeId2.
                strWhere = strWhere + " AND substr(b.CateCode, 1, 2) IN (SELECT DISTINCT substr(te.CateCode,1,2)AS cateCode  FROM POS_Item K LEFT JOIN POS_Itemext ext ON K.id=ext.id   LEFT JOIN POS_Category te ON K.CategoryId=te.Id WHERE te.IsDelete=0 AND ext.shoppeId IN (" + ToInParameters(shoppeId, "shoppeId", list) + "))";
            }
            // Closes the IN subquery opened above. It must come after both optional filters so
            // they land inside the subquery's ON clause.
            strWhere = strWhere + " GROUP BY b.CateCode HAVING catecode is not null )";
            strWhere = strWhere + " Order by SortNo ";
            return this.GetModelList(strWhere, list.ToArray());
        }

        /// <summary>
        /// Filters through the data layer's GetCateIdByName rather than GetList, with the caller's
        /// fragment and parameters.
        /// </summary>
        public List<CategoryMaster> GetCateList(string strWhere, params SQLiteParameter[] parameters)
        {
            return this.dal.GetCateIdByName(strWhere, parameters);
        }

        /// <summary>
        /// Non-deleted categories ordered by CateCode.
        /// </summary>
        public List<CategoryMaster> GetCateList()
        {
            string strWhere = " AND IsDelete=0 ";
            strWhere = strWhere + " Order by CateCode ";
            return this.GetModelList(strWhere, null);
        }

        /// <summary>
        /// Passes no filter and no ordering, so nothing here excludes rows marked deleted.
        /// </summary>
        public List<CategoryMaster> GetCateListExtend()
        {
            return this.GetModelList(null, null);
        }

        /// <summary>
        /// Children of one or more parents given as comma-separated ids, ordered by SortNo. An
        /// empty argument leaves only the ORDER BY, so every row GetList returns comes back.
        /// </summary>
        public List<CategoryMaster> GetCateMore(string twoCateId)
        {
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            string strWhere = "";
            if (!string.IsNullOrEmpty(twoCateId))
            {
                strWhere = strWhere + " AND PId IN (" + ToInParameters(twoCateId, "twoCateId", list) + " ) ";
            }
            strWhere = strWhere + " Order by SortNo ";
            return this.GetModelList(strWhere, list.ToArray());
        }

        public List<CategoryMaster> GetDefaultCategory()
        {
            string strWhere = " AND IsSys='1'";
            return this.GetModelList(strWhere, null);
        }

        /// <summary>
        /// Returns null rather than an empty list when the data layer gives no tables. strWhere is
        /// passed on exactly as received.
        /// </summary>
        public List<CategoryMaster> GetCateWithRecursive(string strWhere)
        {
            List<CategoryMaster> list = null;
            DataSet cateWithRecursive = this.dal.GetCateWithRecursive(strWhere);
            if (((cateWithRecursive != null) && (cateWithRecursive.Tables != null)) && (cateWithRecursive.Tables.Count > 0))
            {
                list = this.dal.DtToList(cateWithRecursive.Tables[0]);
            }
            return list;
        }

        /// <summary>
        /// Visible direct children of the category whose code is strCateCode. When IncludeEmptyCate
        /// is true, it keeps only children whose code belongs to a category holding a non-system,
        /// non-deleted item with Status other than 4, under the code prefix. For example, "01"
        /// binds the pattern "01%", which matches 01, 0101 and 010203, with ^ as the LIKE escape
        /// character.
        /// </summary>
        public List<CategoryMaster> GetModelByChild(bool IncludeEmptyCate, string strCateCode)
        {
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            string strWhere = " AND IsShowFront='1' AND PId in (SELECT Id FROM POS_Category WHERE CateCode=@CateCode ) ";
            list.Add(new SQLiteParameter("@CateCode", strCateCode));
            if (IncludeEmptyCate)
            {
                strWhere = strWhere + " AND CateCode IN ( SELECT B.CateCode FROM POS_Item A LEFT JOIN POS_Category B ON A.CategoryId = B.id     \r\n                                    AND ifnull(A.IsSys, 0 ) = 0 AND  A.IsDelete=0 and A.Status<>4  WHERE  B.CateCode  LIKE @CateCodeLIke  ESCAPE '^'  ) ";
                list.Add(new SQLiteParameter("@CateCodeLIke", strCateCode + "%"));
            }
            strWhere = strWhere + " Order by SortNo,CateCode ";
            return this.GetModelList(strWhere, list.ToArray());
        }

        /// <summary>
        /// Keeps visible root categories in one of three modes. With IncludeEmptyCate, it keeps
        /// roots that prefix a category used by a qualifying item, and shoppeId is ignored. Without
        /// it but with shoppeId, it keeps roots that prefix categories of items linked to those
        /// shoppes. With neither, it keeps all visible roots. Items with Status 4 are excluded in
        /// both filtered modes.
        /// </summary>
        public List<CategoryMaster> GetModelByRoot(bool IncludeEmptyCate, string shoppeId, bool lossItemCate = false)
        {
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            string strWhere = " AND PId='0' AND IsShowFront='1' ";
            if (IncludeEmptyCate)
            {
                // substr(…,1,2) maps each item's category to its root code. For example, a
                // category coded 010203 contributes 01, so root 01 qualifies.
                strWhere = strWhere + " AND CateCode IN ( SELECT DISTINCT substr(b.CateCode, 1, 2) CateCode FROM POS_Item A LEFT JOIN POS_Category B ON A.CategoryId = B.id AND length(b.CateCode ) >= 2 AND ifnull(a.IsSys, 0 ) = 0 AND  a.IsDelete=0 and a.Status<>4 GROUP BY b.CateCode HAVING catecode is not null ) ";
            }
            if (!string.IsNullOrEmpty(shoppeId) && !IncludeEmptyCate)
            {
                strWhere = strWhere + " AND CateCode IN (SELECT DISTINCT substr(te.CateCode,1,2)AS cateCode  FROM POS_Item K LEFT JOIN POS_Itemext ext ON K.id=ext.id   LEFT JOIN POS_Category te ON K.CategoryId=te.Id WHERE te.IsDelete=0 and k.Status<>4 AND ext.shoppeId IN (" + ToInParameters(shoppeId, "shoppeId", list) + "))";
            }
            strWhere = strWhere + " Order by SortNo ";
            return this.GetModelList(strWhere, list.ToArray());
        }

        /// <summary>
        /// Keeps roots that prefix a category holding items with five-character item codes. The
        /// inner join counts only items that have a category. Rows are read through
        /// GetListPrepackaging instead of GetList.
        /// </summary>
        public List<CategoryMaster> GetModelByRootPrepackaging()
        {
            string strWhere = " AND PId='0' AND IsShowFront='1' ";
            string baseWhere = strWhere;
            strWhere = baseWhere + " AND CATECODE in (\r\n                                                SELECT SUBSTR(CATECODE,1,2)\r\n                                                    FROM POS_Item A INNER JOIN POS_Category B ON A.categoryId=B.ID\r\n                                                    where length(A.itemcode)=5 AND length(B.CATECODE)>=2  )  ";
            strWhere = strWhere + " Order by SortNo ";
            return this.GetModelPrepackagingList(strWhere, null);
        }

        /// <summary>
        /// Returns the first model whose Id matches, or null when no row matches or the conversion
        /// yields nothing.
        /// </summary>
        public CategoryMaster GetModel(string Id)
        {
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@Id", DbType.String, 50) };
            parameters[0].Value = Id;
            DataSet list = this.dal.GetList(" AND Id=@Id", parameters);
            List<CategoryMaster> source = null;
            if (((list != null) && (list.Tables[0] != null)) && (list.Tables[0].Rows.Count > 0))
            {
                source = this.dal.DataTableToList(list.Tables[0]);
                if ((source != null) && (source.Count > 0))
                {
                    return source[0];
                }
                return null;
            }
            return null;
        }

        public int GetMaxCateCode()
        {
            return this.dal.GetMaxCateCode();
        }

        /// <summary>
        /// The next child code is the parent's code plus two digits. Parent 01 with no children
        /// gives 0101. With children 0101 and 0103, the highest by string order is 0103, which
        /// parses to 103, becomes 104 and is padded to length 4 as 0104. A last child of 0199 gives
        /// 0200. When GetModel finds no parent, such as PId '0', cateCode stays empty: the result
        /// is 01 or the highest sibling plus one padded to two digits, so 05 gives 06.
        /// </summary>
        public string GetMaxCodeByPID(string PId)
        {
            string cateCode = string.Empty;
            string nextCode = string.Empty;
            CategoryMaster model = this.GetModel(PId);
            if (model != null)
            {
                cateCode = model.CateCode;
            }
            string strWhere = " and PId=@PID and IsDelete=0 ";
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@PID", DbType.String, 50) };
            parameterArray[0].Value = PId;
            DataSet categoryParent = this.dal.GetCategoryParent(strWhere, parameterArray);
            List<CategoryMaster> list = this.DataTableToList(categoryParent.Tables[0]);
            nextCode = cateCode + "01";
            // Both sort keys are CateCode, so the descending string comparison alone picks the
            // last child. With no children it returns null, and the parent-plus-01 default stays.
            CategoryMaster lastChild = list.OrderByDescending<CategoryMaster, string>(p => p.CateCode).ThenByDescending<CategoryMaster, string>(o => o.CateCode).ToList<CategoryMaster>().FirstOrDefault<CategoryMaster>();
            if (lastChild != null)
            {
                string s = lastChild.CateCode;
                if (!string.IsNullOrEmpty(s))
                {
                    // The number parse drops leading zeros, and PadLeft restores them to the
                    // parent code's length plus two.
                    nextCode = (DataParse.GetInt64(s) + 1L).ToString().PadLeft(cateCode.Length + 2, '0');
                }
            }
            return nextCode;
        }

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return this.dal.GetList(strWhere, parameter);
        }

        public DataSet GetCategoryList()
        {
            return this.dal.GetCategoryList();
        }

        /// <summary>
        /// Converts the first table of the paged result. An empty table gives an empty list.
        /// </summary>
        public List<CategoryMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet list = this.dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return this.DataTableToList(list.Tables[0]);
        }

        /// <summary>
        /// This fragment has no leading "and" and is handed to the overload below exactly as built.
        /// </summary>
        public string GetLocalCateCode(string Id)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            strWhere = " Id=@Id ";
            list.Add(new SQLiteParameter("@Id", Id));
            return this.GetLocalCateCode(strWhere, list.ToArray());
        }

        public DataSet GetPrintCateCode(string cateCode)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            strWhere = " CateCode=@CateCode ";
            list.Add(new SQLiteParameter("@CateCode", cateCode));
            return this.GetPrintCateCode(strWhere, list.ToArray());
        }

        /// <summary>
        /// Returns the data layer's DataSet unchanged, null included.
        /// </summary>
        public DataSet GetPrintCateCode(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet printCateCode = this.dal.GetPrintCateCode(strWhere, parameter);
            if (printCateCode != null)
            {
                return printCateCode;
            }
            return null;
        }

        /// <summary>
        /// Reads CateCode from the first row of the first table. It returns an empty string only
        /// when the DataSet itself is null.
        /// </summary>
        public string GetLocalCateCode(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet localCateCode = this.dal.GetLocalCateCode(strWhere, parameter);
            if (localCateCode != null)
            {
                return localCateCode.Tables[0].Rows[0]["CateCode"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Shared path for the list queries above: runs GetList with the assembled fragment and
        /// parameters, then converts the first table.
        /// </summary>
        public List<CategoryMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet list = this.dal.GetList(strWhere, parameter);
            return this.dal.DataTableToList(list.Tables[0]);
        }

        public List<CategoryMaster> GetModelPrepackagingList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet set = this.dal.GetListPrepackaging(strWhere, parameter);
            return this.dal.DataTableToList(set.Tables[0]);
        }

        /// <summary>
        /// Same path as GetModelList, but reads through the data layer's GetTakeWeightCates query.
        /// </summary>
        public List<CategoryMaster> GetTakeWeightCates(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet set = this.dal.GetTakeWeightCates(strWhere, parameter);
            return this.dal.DataTableToList(set.Tables[0]);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return this.dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// Paged search in which nameOrCode matches anywhere in CateCode or CateName and CateCode
        /// matches as a prefix, both joined with AND. For example, "ab" and "01" bind '%ab%' and
        /// '01%'. TTLCount counts every match under the same filter, while Data holds only the
        /// requested page. Each call gets its own array from ToArray.
        /// </summary>
        public ResultModel<List<CategoryMaster>> GetResultMoudle(string nameOrCode, string CateCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            CateCode = Utils.ReplaceSQLiteCharacters(CateCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (CateCode like @nameOrCode ESCAPE \'^\'  or CateName like @nameOrCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(CateCode))
            {
                strWhere = strWhere + " and (CateCode like @CateCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@CateCode", CateCode + "%"));
            }
            return new ResultModel<List<CategoryMaster>>
            {
                TTLCount = this.GetRecordCount(strWhere, list.ToArray()),
                Data = getInstance().GetListByPage(strWhere, list.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// Same search as GetResultMoudle, except strPid works only as a switch. Any non-empty
        /// value adds PID='0', limiting results to root rows, and its value is not bound.
        /// </summary>
        public ResultModel<List<CategoryMaster>> GetResultMoudleExtend(string nameOrCode, string CateCode, string strPid, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            CateCode = Utils.ReplaceSQLiteCharacters(CateCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (CateCode like @nameOrCode ESCAPE \'^\'  or CateName like @nameOrCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(CateCode))
            {
                strWhere = strWhere + " and (CateCode like @CateCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@CateCode", CateCode + "%"));
            }
            if (!string.IsNullOrEmpty(strPid))
            {
                strWhere = strWhere + " and PID='0' ";
            }
            return new ResultModel<List<CategoryMaster>>
            {
                TTLCount = this.GetRecordCount(strWhere, list.ToArray()),
                Data = getInstance().GetListByPage(strWhere, list.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// First page of up to 1000 rows (0x3e8) with no filter.
        /// </summary>
        public List<CategoryMaster> GetItemCateCote()
        {
            new List<CategoryMaster>();
            return getInstance().GetListByPage(string.Empty, null, 0x3e8, 1);
        }

        /// <summary>
        /// Same filters as GetResultMoudle, but it returns only the page, with no total count.
        /// </summary>
        public List<CategoryMaster> GetItemSalesResultMoudle(string nameOrCode, string CateCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            CateCode = Utils.ReplaceSQLiteCharacters(CateCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (CateCode like @nameOrCode ESCAPE \'^\'  or CateName like @nameOrCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(CateCode))
            {
                strWhere = strWhere + " and (CateCode like @CateCode ESCAPE \'^\') ";
                list.Add(new SQLiteParameter("@CateCode", CateCode + "%"));
            }
            new List<CategoryMaster>();
            return getInstance().GetListByPage(strWhere, list.ToArray(), pageSize, pageIndex);
        }

        /// <summary>
        /// First IsSys=1 row from the GetCateIdByName query, or null when there is none.
        /// </summary>
        public CategoryMaster GetSysCategory()
        {
            List<CategoryMaster> cateList = this.GetCateList(" AND IsSys=1 ", null);
            if ((cateList != null) && (cateList.Count > 0))
            {
                return cateList[0];
            }
            return null;
        }

        /// <summary>
        /// Counts non-deleted direct children of the given parent id. An empty argument applies no
        /// filter at all, so deleted rows are counted too.
        /// </summary>
        public int GetVerifyCount(string nameOrCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and IsDelete=0 and pid=@nameOrCode ";
                parameter = new SQLiteParameter[] { new SQLiteParameter("@nameOrCode", DbType.String, 50) };
                parameter[0].Value = nameOrCode;
            }
            return this.dal.GetCount(strWhere, parameter);
        }

        /// <summary>
        /// Unlike Add, performs no duplicate-code check. Only the data layer's success flag is
        /// reported.
        /// </summary>
        public ResultModel<string> Update(CategoryMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = this.dal.Update(model);
            return result;
        }

        public ResultModel<string> UpdateAiStatus(CategoryMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = this.dal.UpdateAiStatus(model);
            return result;
        }

        /// <summary>
        /// Creates the instance on the first call. Later calls return the same object and share its
        /// dal.
        /// </summary>
        public static CategoryBLL getInstance()
        {
            if (instance == null)
            {
                instance = new CategoryBLL();
            }
            return instance;
        }

        private static string ToInParameters(string idList, string prefix, List<SQLiteParameter> parameters)
        {
            List<string> names = new List<string>();
            foreach (string id in idList.Split(','))
            {
                string name = "@" + prefix + parameters.Count;
                names.Add(name);
                parameters.Add(new SQLiteParameter(name, id.Trim().Trim('\'', '"')));
            }
            return string.Join(",", names);
        }
    }
}
