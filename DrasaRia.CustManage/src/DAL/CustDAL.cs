/*
 * Reads and writes member records in the local SQLite store, along with their point balances,
 * promoter records and several ledgers. Each method builds parameterized SQL text and does one of
 * two things. It either runs the SQL at once through the shared SQLHelper instance, or returns it
 * as a DBSQLCommand so the caller can batch it with other commands in one transaction. Query
 * methods take a caller-built where fragment plus its parameter array and append it after a fixed
 * IsDelete=0 filter. They return a DataSet, which the mapper methods turn into entity lists. Many
 * member writes reset IsUpload to 0, and the two bulk import methods open their own connection and
 * transaction instead of going through SQLHelper.
 */
using DrasaRia.TData;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// The class has no fields, so calls do not share state. Methods that touch the database use
    /// SQLHelper.GetInstance().GetSQLHelper(), except the two bulk imports, which connect with
    /// SQLHelper.ConnectionString, and GetSalesPoint, which may read through SalesHelper. Methods
    /// that return a DBSQLCommand never touch the database themselves.
    /// </summary>
    public class CustDAL
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(CustMaster model)
        {
            // Adds one member row to POS_Customer and runs the insert at once. Because it executes
            // immediately, it cannot join a caller's transaction the way the DBSQLCommand builders
            // can. Only the POS_Customer row is written here. A matching POS_CustPointBalance row
            // has to come from insertCustPoint or insertCustPointList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Customer(");
            strSql.Append("Id,StoreId,BirthDay,Email,Addr,Remark,MemberStartDate,MemberEndDate,Status,IsDelete,IsUpload,CreatedTime,CreatedBy,IssueStoreId,CustCode,CustName,CustMobile,GradeId,Sex,JoinDate,Password,TTLPoints,TTLRecharge,ChargeAccount,CustTel,CustDefine1,CustDefine2,chargeMaxAmout,SalesManId,isWhole,chipCode");
            strSql.Append(") values (");
            // TTLPoints and TTLRecharge are written as literal 0, so a new member always starts
            // with empty totals on POS_Customer, whatever the model holds.
            strSql.Append("@Id,@StoreId,@BirthDay,@Email,@Addr,@Remark,@MemberStartDate,@MemberEndDate,@Status,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@IssueStoreId,@CustCode,@CustName,@CustMobile,@GradeId,@Sex,@JoinDate,@Password,0,0,@ChargeAccount,@CustTel,@CustDefine1,@CustDefine2,@chargeMaxAmout,@salesManId,@isWhole,@chipCode");
            strSql.Append(") ");
            // The array holds 29 parameters while the column list names 31 columns, because the
            // two totals are literals in the values list. SQL binding is by parameter name, but
            // the assignments below go by array index. Reordering or inserting an entry here
            // without shifting every index below would put values into the wrong named parameters.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@BirthDay", DbType.String,10),
					new SQLiteParameter("@Email", DbType.String,50),
					new SQLiteParameter("@Addr", DbType.String,100),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@MemberStartDate", DbType.String,10),
					new SQLiteParameter("@MemberEndDate", DbType.String,10),
					new SQLiteParameter("@Status", DbType.String,2),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@IssueStoreId", DbType.String,50),
                    new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@CustMobile", DbType.String,15),
					new SQLiteParameter("@GradeId", DbType.String,50),
					new SQLiteParameter("@Sex", DbType.String,1),
					new SQLiteParameter("@JoinDate", DbType.String,10),
					new SQLiteParameter("@Password", DbType.String,50),
                    new SQLiteParameter("@ChargeAccount", DbType.String,1),
                    new SQLiteParameter("@CustTel", DbType.String,30),
                     new SQLiteParameter("@CustDefine1", DbType.String,50),
                      new SQLiteParameter("@CustDefine2", DbType.String,50),
                       new SQLiteParameter("@chargeMaxAmout", DbType.Decimal,8),
                        new SQLiteParameter("@salesManId", DbType.String,50),
                         new SQLiteParameter("@isWhole", DbType.String,1),
                          new SQLiteParameter("@chipCode", DbType.String,50)};


            // Each index must stay aligned with the parameter declared at that position. For
            // example, index 9 is IsDelete, 13 is IssueStoreId, 21 is ChargeAccount and 28 is
            // chipCode.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.birthDay;
            parameters[3].Value = model.email;
            parameters[4].Value = model.addr;
            parameters[5].Value = model.remark;
            parameters[6].Value = model.memberStartDate;
            parameters[7].Value = model.memberEndDate;
            parameters[8].Value = model.status;
            // A new member is always stored as not deleted and not uploaded, so it is picked up
            // for upload.
            parameters[9].Value = 0;
            parameters[10].Value = 0;
            // CreatedTime and CreatedBy come from the model as given. Nothing in this method
            // stamps the current time or user.
            parameters[11].Value = model.createdTime;
            parameters[12].Value = model.createdBy;
            // IssueStoreId takes storeId, just as in the bulk import.
            parameters[13].Value = model.storeId;
            parameters[14].Value = model.custCode;
            parameters[15].Value = model.custName;
            parameters[16].Value = model.custMobile;
            parameters[17].Value = model.gradeId;
            parameters[18].Value = model.sex;
            parameters[19].Value = model.joinDate;
            parameters[20].Value = model.password;
            parameters[21].Value = model.chargeAccount;
            parameters[22].Value = model.custTel;
            parameters[23].Value = model.custDefine1;
            parameters[24].Value = model.custDefine2;
            // chargeMaxAmout is bound as Decimal. IsDelete and IsUpload are Int32, and every other
            // value in this insert is bound as String.
            parameters[25].Value = model.chargeMaxAmout;
            parameters[26].Value = model.salesManId;
            parameters[27].Value = model.isWhole;
            parameters[28].Value = model.chipCode;

            // The method returns true only when the insert reported at least one affected row.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                // False means the helper reported zero affected rows. No exception is caught here,
                // so a failing insert, such as one that repeats an existing key, reaches the
                // caller instead of returning false.
                return false;
            }
        }

        /// <summary>
        /// Only POS_Customer is touched, so the member's POS_CustPointBalance rows keep their own
        /// IsDelete value after this command runs.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand _command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();  
            // This is a soft delete. IsUpload is reset to 0 so the deletion is sent upstream
            // again. The command is returned rather than run, so the caller can batch it with
            // other commands in a transaction.
            strSql.Append(" update POS_Customer set IsDelete=1,IsUpload=0 where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            // An Id that matches no row still gives a valid command. The command carries no
            // row-count check, so the method that runs it decides what zero affected rows means.
            parameters[0].Value = Id;
            _command.Sql = strSql.ToString();
            _command.Parameters = parameters;

            return _command;
        }

        /// <summary>
        /// Returns an update of one POS_CustPointBalance row's TTLRecharge without running it, so
        /// the caller can run it alone or in a batch.
        /// </summary>
        public DBSQLCommand RechargeDBCommand(CustMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand _command = new DBSQLCommand();
            // This update matches the balance row by its own Id, while UpdatePointDBCommand
            // matches by CustId. The model's id must therefore be the balance row id here, not the
            // customer id.
            strSql.Append("update POS_CustPointBalance set ");
            strSql.Append(" TTLRecharge = @TTLRecharge ");
            strSql.Append(" where Id=@Id  ");
            // For example, if the balance row holds 500 and a sale uses 120, the caller must pass
            // 380 in ttlUseRecharge. Passing 120 would leave 120 stored. TTLRecharge is declared
            // Decimal with no size.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@TTLRecharge", DbType.Decimal)			};

            parameters[0].Value = model.id;
            // The stored total is replaced with ttlUseRecharge, not added to, so the caller must
            // pass the new absolute balance.
            parameters[1].Value = model.ttlUseRecharge;

            _command.Sql = strSql.ToString();
            _command.Parameters = parameters;
            return _command;
           
           
        }

        /// <summary>
        /// Returns an update of TTLPoints on POS_CustPointBalance without running it. For example,
        /// if a member holds 200 points and earns 30, model.ttlPoints must already be 230 before
        /// this command is built.
        /// </summary>
        public DBSQLCommand UpdatePointDBCommand(CustMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand _command = new DBSQLCommand();
            strSql.Append("update POS_CustPointBalance set ");
            strSql.Append(" TTLPoints = @TTLPoints ");
            // This matches by CustId, so every balance row of the customer gets the same
            // TTLPoints. The value overwrites the total rather than adding to it.
            strSql.Append(" where CustId=@CustId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@TTLPoints", DbType.Decimal)			};

            // The update only changes existing rows and never inserts one. If the customer has no
            // balance row, for instance because insertCustPoint or insertCustPointList never ran
            // for them, the command affects nothing and the points are not recorded anywhere.
            parameters[0].Value = model.id;
            parameters[1].Value = model.ttlPoints;

            _command.Sql = strSql.ToString();
            _command.Parameters = parameters;
            return _command;


        }
        /// <summary>
        /// Returns an insert of a new POS_CustPointBalance row linked to cust.id without running
        /// it, with TTLPoints taken from cust.ttlPoints. TTLRecharge is not in the column list, so
        /// the new row gets whatever default the table defines for it.
        /// </summary>
        public DBSQLCommand insertCustPoint(CustMaster cust)
        {
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand _command = new DBSQLCommand();
            strSql.Append("insert into POS_CustPointBalance(");
            strSql.Append("Id,CustId,TTLPoints,StoreId,CreatedTime,CreatedBy,IsDelete,IsUpload");
            strSql.Append(") values (");
            strSql.Append("@Id,@CustId,@TTLPoints,@StoreId,@CreatedTime,@CreatedBy,@IsDelete,@IsUpload");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@CustId", DbType.String,50),
                    new SQLiteParameter("@TTLPoints",DbType.String,15),
                    new SQLiteParameter("@StoreId",DbType.String,50),
                    new SQLiteParameter("@CreatedTime",DbType.String,50),
                    new SQLiteParameter("@CreatedBy",DbType.String,50),
                    new SQLiteParameter("@IsDelete",DbType.String,50),
                    new SQLiteParameter("@IsUpload",DbType.String,50)

                };
            // A new random id is generated on each call. Calling this twice for one customer gives
            // two balance rows, so callers check selectCustPoint first.
            parameters[0].Value = Utils.GuidToStringID();
            // CustId is the only link to the member, and the list queries join on it with
            // a.Id=c.CustId. cust.id must therefore be the POS_Customer Id, not a code or mobile
            // number.
            parameters[1].Value = cust.id;
            parameters[2].Value = cust.ttlPoints;
            parameters[3].Value = cust.storeId;
            parameters[4].Value = cust.createdTime;
            parameters[5].Value = cust.createdBy;
            // IsDelete and IsUpload start at 0, matching the member row written by Add, so the
            // balance row is also marked as not yet uploaded.
            parameters[6].Value = 0;
            parameters[7].Value = 0;

            _command.Sql = strSql.ToString();
            _command.Parameters = parameters;
            return _command;

        }

        /// <summary>
        /// Returns true when one or more balance rows exist for the customer id. A caller can use
        /// this to choose between insertCustPoint and UpdatePointDBCommand.
        /// </summary>
        public bool selectCustPoint(string custid)
        {
            StringBuilder strSql = new StringBuilder();
            // This counts all balance rows for the customer, including ones marked deleted, since
            // there is no IsDelete filter.
            strSql.Append("select count(1) FROM  POS_CustPointBalance WHERE CustId=@CustId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CustId", DbType.String,50)		};

            parameters[0].Value = custid;
            object balanceCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            int cmdresult = 0;
            // A null scalar is treated as a count of 0. For example, a count of 2 returns true,
            // the same as a count of 1, and a count of 0 returns false.
            if (balanceCount != null)
            {
                cmdresult = Convert.ToInt32(balanceCount);
            }
            if (cmdresult > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when one or more live members still use the grade.
        /// </summary>
        public bool StillHaveGrade(string gradeId)
        {
            StringBuilder strSql = new StringBuilder();
            // Only members that are not deleted are counted. A grade used only by soft-deleted
            // members is reported as unused.
            strSql.Append("select count(1) FROM  POS_Customer WHERE IsDelete=0 AND GradeId=@gradeId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@gradeId", DbType.String,50)		};
            parameters[0].Value = gradeId;

            object memberCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            int cmdresult = 0;
            // A null scalar and a count of 0 both return false. Any positive count, such as 1 or
            // 57, returns true.
            if (memberCount != null)
            {
                cmdresult = Convert.ToInt32(memberCount);
            }
            if (cmdresult > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 推荐人记录表更新
        /// </summary>
        public bool UpdateCustPromoterRecord(CustPromoterRecord model)
        {
            // Runs at once. The only field of the model it reads is model.id, and it returns true
            // only when a POS_PromoterRecord row with that Id exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_PromoterRecord set ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" IsDelete = @IsDelete ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8)			};
            parameters[0].Value = model.id;
            // Despite the method name, every call marks the record both uploaded and deleted,
            // whatever the model holds.
            parameters[1].Value = 1;
            parameters[2].Value = 1;

            // After this runs, the record has IsDelete=1 and so no longer appears in
            // GetPromoterRecordList.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(CustMaster model)
        {
            // Overwrites the editable columns of the POS_Customer row matched by model.id, taking
            // every column in the SET clause from the model. The model must therefore carry the
            // full current values, not just the changed ones. Any listed field left unset in the
            // model is written from that unset value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Customer set ");
            strSql.Append(" CustCode = @CustCode, ");
            strSql.Append(" BirthDay = @BirthDay , ");
            strSql.Append(" Email = @Email , ");
            strSql.Append(" Addr = @Addr , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" Status = @Status , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" CustName = @CustName , ");
            strSql.Append(" CustMobile = @CustMobile , ");
            strSql.Append(" GradeId = @GradeId , ");
            strSql.Append(" Sex = @Sex,  ");
            strSql.Append(" ChargeAccount = @ChargeAccount, ");
            strSql.Append(" MemberEndDate = @MemberEndDate, ");
            strSql.Append(" CustTel = @CustTel, ");
            strSql.Append(" CustDefine1 = @CustDefine1, ");
            strSql.Append(" CustDefine2 = @CustDefine2, ");
            strSql.Append(" chargeMaxAmout = @chargeMaxAmout, ");
            strSql.Append(" salesManId = @salesManId, ");
            strSql.Append(" isWhole = @isWhole ");
            // JoinDate, MemberStartDate, Password, StoreId and chipCode are not changed by an
            // edit. Password has its own method, ChangePwd.
            strSql.Append(" where Id=@Id  ");
            // This array is ordered differently from the SET clause. For example, CustCode is set
            // first in the SQL but sits at index 13 here. Binding is by name, so only the index
            // used below has to match. Creation fields, IssueStoreId and the TTLPoints and
            // TTLRecharge columns are not updated either.
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@BirthDay", DbType.String,10),
					new SQLiteParameter("@Email", DbType.String,50),
					new SQLiteParameter("@Addr", DbType.String,100),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@Status", DbType.String,2),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@CustMobile", DbType.String,15),
					new SQLiteParameter("@GradeId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@Sex", DbType.String,1),
                    new SQLiteParameter("@ChargeAccount", DbType.String,1),
                    new SQLiteParameter("@MemberEndDate", DbType.String,10),
                     new SQLiteParameter("@CustTel", DbType.String,30),
                      new SQLiteParameter("@CustDefine1", DbType.String,50),
                       new SQLiteParameter("@CustDefine2", DbType.String,50),
                         new SQLiteParameter("@chargeMaxAmout", DbType.Decimal,8),
                          new SQLiteParameter("@salesManId", DbType.String,50),
                           new SQLiteParameter("@isWhole", DbType.String,1)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.birthDay;
            parameters[2].Value = model.email;
            parameters[3].Value = model.addr;
            parameters[4].Value = model.remark;
            parameters[5].Value = model.status;
            // Saving an edit always clears IsUpload so the change is sent again. It also always
            // clears IsDelete, which brings back a soft-deleted member if it is edited.
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            // LastUpdateTime and LastUpdateBy come from the model. Nothing here stamps the current
            // time, so an empty model value is stored as such.
            parameters[8].Value = model.lastUpdateTime;
            parameters[9].Value = model.lastUpdateBy;
            parameters[10].Value = model.custName;
            parameters[11].Value = model.custMobile;
            parameters[12].Value = model.gradeId;
            parameters[13].Value = model.custCode;
            parameters[14].Value = model.sex;
            parameters[15].Value = model.chargeAccount;
            parameters[16].Value = model.memberEndDate;
            parameters[17].Value = model.custTel;
            parameters[18].Value = model.custDefine1;
            parameters[19].Value = model.custDefine2;
            parameters[20].Value = model.chargeMaxAmout;
            parameters[21].Value = model.salesManId;
            parameters[22].Value = model.isWhole;


            // Returns false when no row has model.id, so an edit on an unknown member does not
            // insert one.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            // This soft delete is the same as DeleteCommand but runs at once. It returns false
            // when no row has that Id.
            strSql.Append(" update  POS_Customer set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            // Because the row is kept and only flagged, every list and count query in this class
            // that filters on IsDelete=0 stops showing the member. The ledger and balance rows for
            // that member are left as they are.
            parameters[0].Value = Id;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts only POS_Customer rows with no joins. Filter columns in strWhere must
            // therefore be plain POS_Customer columns, with no alias and no grade, balance or
            // store column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Customer WHERE IsDelete=0 ");
            // A null or empty strWhere counts every live member. A null scalar from the helper is
            // reported as 0.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended verbatim after "IsDelete=0 ", so it must begin with " and
                // ..." and use only parameters supplied in the parameter array.
                strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(recordCount);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of live members with grade name, balance totals and store name. The
            // balance totals are renamed TTLRecharge1 and TTLPoints1, which keeps them apart from
            // the TTLRecharge and TTLPoints columns that A.* brings from POS_Customer.
            StringBuilder strSql = new StringBuilder();
            // The inner join on POS_Store drops any member whose StoreId has no store row. The
            // list and GetRecordCount can then disagree, because the count has no such join.
            strSql.Append("SELECT A.*,B.GradeName,c.TTLRecharge as TTLRecharge1,c.TTLPoints as TTLPoints1,D.StoreName  FROM POS_Customer A LEFT JOIN POS_CustGrade B ON A.GradeId = B.Id  LEFT JOIN POS_CustPointBalance c on a.Id=c.CustId inner join POS_Store D on A.StoreId = D.Id WHERE A.IsDelete=0 ");
            // strWhere is appended inside the joined query's WHERE clause, so it must start with
            // an and clause and may refer to the A, B, c and D aliases. If a member has two
            // balance rows, the left join returns the member twice on the page.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The offset is (pageIndex - 1) * pageSize, so pages are numbered from 1. For example,
            // pageSize 20 and pageIndex 3 give "limit 20 offset 40". A pageIndex of 0 gives a
            // negative offset.
            strSql.AppendFormat(" order by A.createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetPromoterRecordList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every POS_PromoterRecord row not marked deleted, narrowed by strWhere with
            // the same leading-and rule as GetRecordCount. It selects all columns so
            // DataPromoterRecordTableToList can map each one.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PromoterRecord WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将一个表格转化成一个类型的泛型
        /// </summary>
        public List<CustMaster> DataTableToList(DataTable dt)
        {
            // Maps each row to a new CustMaster and copies a column only when it is not DBNull, so
            // a null column leaves that model field at its default. A null or empty table gives an
            // empty list, never null.
            List<CustMaster> modelList = new List<CustMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                CustMaster model;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    model = new CustMaster();
                    // The columns from Id through Password are read without a Contains check, so
                    // the table must include all of them or the row lookup throws. GetList and
                    // GetCustList both select them.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["BirthDay"] != DBNull.Value)
                    {
                        model.birthDay = dr["BirthDay"].ToString();
                    }
                    if (dr["Email"] != DBNull.Value)
                    {
                        model.email = dr["Email"].ToString();
                    }
                    if (dr["Addr"] != DBNull.Value)
                    {
                        model.addr = dr["Addr"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.remark = dr["Remark"].ToString();
                    }
                    if (dr["MemberStartDate"] != DBNull.Value)
                    {
                        model.memberStartDate = dr["MemberStartDate"].ToString();
                    }
                    if (dr["MemberEndDate"] != DBNull.Value)
                    {
                        model.memberEndDate = dr["MemberEndDate"].ToString();
                    }
                    if (dr["Status"] != DBNull.Value)
                    {
                        model.status = dr["Status"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete and IsUpload are converted from their text form through
                        // DataParse.GetInt, so a stored 1 reaches the model as the integer 1.
                        model.isDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.isUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["IssueStoreId"] != DBNull.Value)
                    {
                        model.issueStoreId = dr["IssueStoreId"].ToString();
                    }
                    if (dr["CustCode"] != DBNull.Value)
                    {
                        model.custCode = dr["CustCode"].ToString();
                    }
                    if (dr["CustName"] != DBNull.Value)
                    {
                        model.custName = dr["CustName"].ToString();
                    }
                    if (dr["CustMobile"] != DBNull.Value)
                    {
                        model.custMobile = dr["CustMobile"].ToString();
                    }
                    if (dr["GradeId"] != DBNull.Value)
                    {
                        model.gradeId = dr["GradeId"].ToString();
                    }
                    if (dr["Sex"] != DBNull.Value)
                    {
                        model.sex = dr["Sex"].ToString();
                    }
                    if (dr["JoinDate"] != DBNull.Value)
                    {
                        model.joinDate = dr["JoinDate"].ToString();
                    }
                    if (dr["Password"] != DBNull.Value)
                    {
                        model.password = dr["Password"].ToString();
                    }
                    // Grade and extra columns are optional, so tables without the grade join can
                    // also be mapped.
                    if (dt.Columns.Contains("GradeName") && dr["GradeName"] != DBNull.Value)
                    {
                        model.gradeName = dr["GradeName"].ToString();
                    }
                    if (dt.Columns.Contains("DiscountType") && dr["DiscountType"] != DBNull.Value)
                    {
                        model.discountType = dr["DiscountType"].ToString();
                    }
                    if (dt.Columns.Contains("IsPoint") && dr["IsPoint"] != DBNull.Value)
                    {
                        model.isPoint = DataParse.GetInt(dr["IsPoint"].ToString());
                    }
                    if (dt.Columns.Contains("DiscountRate") && dr["DiscountRate"] != DBNull.Value)
                    {
                        // DiscountRate is parsed from its text form, while chargeMaxAmout further
                        // down passes the raw column object to DataParse.GetDecimal.
                        model.discountRate = DataParse.GetDecimal(dr["DiscountRate"].ToString());
                    }
                    // The TTLRecharge, TTLPoints, ChargeAccount and StoreName columns are read
                    // without a Contains check. The DataTable must come from a query that selects
                    // them. GetListByPage exposes its balance totals only as TTLRecharge1 and
                    // TTLPoints1.
                    if (dr["TTLRecharge"] != DBNull.Value)
                    {
                        model.ttlRecharge = DataParse.GetDecimal(dr["TTLRecharge"].ToString());
                    }
                    if (dr["TTLPoints"] != DBNull.Value)
                    {
                        model.ttlPoints = DataParse.GetDecimal(dr["TTLPoints"].ToString());
                    }
                    if (dr["ChargeAccount"] != DBNull.Value)
                    {
                        model.chargeAccount = dr["ChargeAccount"].ToString();
                    }
                    if (dr["StoreName"] != DBNull.Value)
                    {
                        model.storeName = dr["StoreName"].ToString();
                    }
                    // CustTel and the two CustDefine columns are optional because neither GetList
                    // nor GetCustSql selects them. Those fields stay at their defaults for rows
                    // from either query.
                    if (dt.Columns.Contains("CustTel") && dr["CustTel"] != DBNull.Value)
                    {
                        model.custTel = dr["CustTel"].ToString();
                    }
                    if (dt.Columns.Contains("CustDefine1") && dr["CustDefine1"] != DBNull.Value)
                    {
                        model.custDefine1 = dr["CustDefine1"].ToString();
                    }
                    if (dt.Columns.Contains("CustDefine2") && dr["CustDefine2"] != DBNull.Value)
                    {
                        model.custDefine2 = dr["CustDefine2"].ToString();
                    }
                    // WholePriceType and chargeMaxAmout are selected by GetCustSql but not by
                    // GetList. Rows from GetList leave these two fields at their defaults.
                    if (dt.Columns.Contains("WholePriceType") && dr["WholePriceType"] != DBNull.Value)
                    {
                        model.wholePriceType = dr["WholePriceType"].ToString();
                    }
                    if (dt.Columns.Contains("chargeMaxAmout")&&dr["chargeMaxAmout"]!=DBNull.Value)
                    {
                        model.chargeMaxAmout = DataParse.GetDecimal(dr["chargeMaxAmout"]);
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 将一个表格转化成一个类型的泛型
        /// </summary>
        public List<CustPromoterRecord> DataPromoterRecordTableToList(DataTable dt)
        {
            // Follows the same pattern as DataTableToList for POS_PromoterRecord rows. All eight
            // columns must be present, DBNull values are skipped, and a null or empty table gives
            // an empty list.
            List<CustPromoterRecord> modelList = new List<CustPromoterRecord>();
            if (dt != null && dt.Rows.Count > 0)
            {
                CustPromoterRecord model;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    model = new CustPromoterRecord();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["SalesH"] != DBNull.Value)
                    {
                        model.salesH = dr["SalesH"].ToString();
                    }
                    if (dr["SalesDetail"] != DBNull.Value)
                    {
                        model.salesDetail = dr["SalesDetail"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.isUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["CreatedBy"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every live member matching strWhere, joined to grade, balance and store,
            // with no paging or ordering. Unlike GetCustSql, it does not select chargeMaxAmout or
            // WholePriceType. The inner join on POS_Store also leaves out members whose store row
            // is missing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM (");
            strSql.Append(" SELECT A.Id,A.StoreId,A.IssueStoreId,A.CustCode,A.CustName,A.CustMobile,A.GradeId,A.PASSWORD,A.Sex, A.JoinDate,A.BirthDay,A.Email,A.Addr,A.Remark,A.MemberStartDate,A.MemberEndDate,A.STATUS,A.IsDelete,A.IsUpload,A.CreatedTime,A.CreatedBy,A.LastUpdateTime,A.LastUpdateBy,A.IsSyn, A.ChargeAccount, B.GradeName,B.DiscountType,B.DiscountRate,B.IsPoint,C.TTLRecharge,C.TTLPoints,D.StoreName   FROM POS_Customer A LEFT JOIN POS_CustGrade B  ON A.GradeId=B.Id LEFT JOIN POS_CustPointBalance c on a.Id=c.CustId inner join POS_Store D on A.StoreId = D.Id	WHERE A.IsDelete=0 ");
            // Filters in strWhere are applied to the outer alias K. They must use the selected
            // column names without the A., B. or C. prefixes.
            strSql.Append(" ) K WHERE 1=1 ");
            // The outer WHERE 1=1 lets strWhere always begin with an and clause, whether or not
            // other conditions come before it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetCustList(string strWhere, int pageSize, int pageIndex, SQLiteParameter[] parameter)
        {
            // GetCustSql is called once for each statement so the count and the page read the same
            // inner query. strWhere is appended to both, so its parameter names appear in both
            // statements and one parameter array serves them.
            StringBuilder countSql = new StringBuilder();
            // Two statements are sent in one batch. The DataSet's first table holds the total
            // count, and the second holds the requested page. Both use the same strWhere and
            // parameters.
            countSql.Append(string.Format("SELECT count(1) FROM ({0}) K WHERE 1=1 ", GetCustSql()));
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The semicolon ends the count statement. Without it, the page query would be
                // joined onto the end of the count's where clause as one invalid statement.
                countSql.Append(strWhere + "; ");
            }
            else
            {
                countSql.Append("; ");
            }

            StringBuilder pageSql = new StringBuilder();
            pageSql.Append(string.Format("SELECT * FROM ({0}) K WHERE 1=1 ", GetCustSql()));

            if (!string.IsNullOrEmpty(strWhere))
            {
                pageSql.Append(strWhere);
            }
            // Pages are numbered from 1, as in GetListByPage. Ordering is by CreatedTime from the
            // inner query.
            pageSql.AppendFormat(" order by CreatedTime desc limit {0} offset {1} ;", pageSize, (pageIndex - 1) * pageSize);

            // For example, with 45 matching members, pageSize 20 and pageIndex 3, the first table
            // holds 45 and the second holds members 41 to 45, because the offset is 40.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(countSql.ToString() + pageSql.ToString(), parameter);
        }
        private string GetCustSql()
        {
            // Builds the inner query shared by both statements of GetCustList: live members joined
            // to grade, balance and store. Compared with GetList, it adds chargeMaxAmout and
            // WholePriceType. It ends with no trailing clause, so callers can wrap it in
            // parentheses and filter it under the alias K.
            StringBuilder strSql = new StringBuilder();
            // ifnull turns a missing balance row into 0 totals, so members without a
            // POS_CustPointBalance row still list with numbers rather than nulls.
            strSql.Append(" SELECT A.Id,A.StoreId,A.IssueStoreId,A.CustCode,A.CustName,A.CustMobile,A.GradeId,A.PASSWORD,A.Sex, A.JoinDate,A.BirthDay,A.Email,A.Addr,A.Remark,A.MemberStartDate,A.MemberEndDate,A.STATUS,A.IsDelete,A.IsUpload,A.CreatedTime,A.CreatedBy,A.LastUpdateTime,A.LastUpdateBy,A.IsSyn, A.ChargeAccount,A.chargeMaxAmout,B.WholePriceType,B.GradeName,B.DiscountType,B.DiscountRate,B.IsPoint,ifnull(C.TTLRecharge,0) TTLRecharge,ifnull(C.TTLPoints,0) TTLPoints,D.StoreName   FROM POS_Customer A LEFT JOIN POS_CustGrade B  ON A.GradeId=B.Id LEFT JOIN POS_CustPointBalance c on a.Id=c.CustId inner join POS_Store D on A.StoreId = D.Id	WHERE A.IsDelete=0 ");
            return strSql.ToString();
        }


        /// <summary>
        /// 获取储值表和积分表的信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetPBList(string strWhere, SQLiteParameter[] parameter)
        {
            // Reads the TTLpoints and TTLRecharge columns of POS_Customer itself, not
            // POS_CustPointBalance. Add writes 0 to both and insertCustList writes only the
            // imported points. No method in this class updates these columns later, so balance
            // changes made through UpdatePointDBCommand and RechargeDBCommand do not show here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT id, custCode,CustName,TTLpoints,TTLRecharge FROM POS_Customer WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 客户计次流水增加
        /// </summary>
        public bool AddCustItemTimesLedger(CustItemTimesLedger model)
        {
            // Inserts one POS_CustItemTimesLedger row and runs it at once.
            // AddCustItemTimesLedgerComm builds the same statement as a command for batching. All
            // 42 values come from the model, including id and isDelete, so no id is generated
            // here, unlike insertCustPoint. The statement has no IsUpload column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustItemTimesLedger(");
            strSql.Append("id,storeId,custId,posId,custItemTimestId,usedDate,timesType,payId,payCode,transPayNo,beforeTimesQty,useTimesQty,isDelete,createdTime,createdBy,createdByAccount,payAmt,orderNo,payChangeAmt,payName,custName,itemTimesName,itemName,timesCostPrice,timesRetailPrice,storeName,timesTypeName,timesCode,timesConsumeCostAmt,timesConsumeGainAmt,custCode,HandoverId,discountAmt,remark,define1,define2,salesmanId,salesmanCode,salesmanName,cashierId,cashierCode,cashierName)");
            strSql.Append(" values (");
            strSql.Append("@id,@storeId,@custId,@posId,@custItemTimestId,@usedDate,@timesType,@payId,@payCode,@transPayNo,@beforeTimesQty,@useTimesQty,@isDelete,@createdTime,@createdBy,@createdByAccount,@payAmt,@orderNo,@payChangeAmt,@payName,@custName,@itemTimesName,@itemName,@timesCostPrice,@timesRetailPrice,@storeName,@timesTypeName,@timesCode,@timesConsumeCostAmt,@timesConsumeGainAmt,@custCode,@HandoverId,@discountAmt,@remark,@define1,@define2,@salesmanId,@salesmanCode,@salesmanName,@cashierId,@cashierCode,@cashierName)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@custId", DbType.String,50),
					new SQLiteParameter("@posId", DbType.String,2),
					new SQLiteParameter("@custItemTimestId", DbType.String,50),
					new SQLiteParameter("@usedDate", DbType.String,10),
					new SQLiteParameter("@timesType", DbType.String,10),
					new SQLiteParameter("@payId", DbType.String,50),
					new SQLiteParameter("@payCode", DbType.String,10),
					new SQLiteParameter("@transPayNo", DbType.String,50),
					new SQLiteParameter("@beforeTimesQty", DbType.Int32,8),
					new SQLiteParameter("@useTimesQty", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
					new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@createdByAccount", DbType.String,50),
					new SQLiteParameter("@payAmt", DbType.Decimal,8),
					new SQLiteParameter("@orderNo", DbType.String,50),
					new SQLiteParameter("@payChangeAmt", DbType.Decimal,8),
					new SQLiteParameter("@payName", DbType.String,50),
					new SQLiteParameter("@custName", DbType.String,100),
					new SQLiteParameter("@itemTimesName", DbType.String,50),
					new SQLiteParameter("@itemName", DbType.String,50),
					new SQLiteParameter("@timesCostPrice", DbType.Decimal,8),
					new SQLiteParameter("@timesRetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@storeName", DbType.String,100),
					new SQLiteParameter("@timesTypeName", DbType.String,100),
					new SQLiteParameter("@timesCode", DbType.String,30),
					new SQLiteParameter("@timesConsumeCostAmt", DbType.Decimal,8),
					new SQLiteParameter("@timesConsumeGainAmt", DbType.Decimal,8),
					new SQLiteParameter("@custCode", DbType.String,30),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@discountAmt", DbType.String,30),
					new SQLiteParameter("@remark", DbType.String,30),
					new SQLiteParameter("@define1", DbType.String,30),
					new SQLiteParameter("@define2", DbType.String,30),
					new SQLiteParameter("@salesmanId", DbType.String,50),
					new SQLiteParameter("@salesmanCode", DbType.String,30),
					new SQLiteParameter("@salesmanName", DbType.String,50),
                    new SQLiteParameter("@cashierId", DbType.String,50),
					new SQLiteParameter("@cashierCode", DbType.String,30),
					new SQLiteParameter("@cashierName", DbType.String,50)};

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.custId;
            parameters[3].Value = model.posId;
            parameters[4].Value = model.custItemTimestId;
            parameters[5].Value = model.usedDate;
            parameters[6].Value = model.timesType;
            parameters[7].Value = model.payId;
            parameters[8].Value = model.payCode;
            parameters[9].Value = model.transPayNo;
            // beforeTimesQty and useTimesQty are stored exactly as given. For example, a before
            // value of 10 and a use value of 3 are written as 10 and 3, and no remaining count is
            // worked out here.
            parameters[10].Value = model.beforeTimesQty;
            parameters[11].Value = model.useTimesQty;
            parameters[12].Value = model.isDelete;
            parameters[13].Value = model.createdTime;
            parameters[14].Value = model.createdBy;
            parameters[15].Value = model.createdByAccount;
            parameters[16].Value = model.payAmt;
            parameters[17].Value = model.orderNo;
            parameters[18].Value = model.payChangeAmt;
            parameters[19].Value = model.payName;
            parameters[20].Value = model.custName;
            parameters[21].Value = model.itemTimesName;
            parameters[22].Value = model.itemName;
            parameters[23].Value = model.timesCostPrice;
            parameters[24].Value = model.timesRetailPrice;
            parameters[25].Value = model.storeName;
            parameters[26].Value = model.timesTypeName;
            parameters[27].Value = model.timesCode;
            parameters[28].Value = model.timesConsumeCostAmt;
            parameters[29].Value = model.timesConsumeGainAmt;
            parameters[30].Value = model.custCode;
            parameters[31].Value = model.handoverId;
            // discountAmt is declared as a String parameter in this insert, while
            // AddCustChargeLedger binds its discountAmt as Decimal.
            parameters[32].Value = model.discountAmt;
            parameters[33].Value = model.remark;
            parameters[34].Value = model.define1;
            parameters[35].Value = model.define2;
            parameters[36].Value = model.salesmanId;
            parameters[37].Value = model.salesmanCode;
            parameters[38].Value = model.salesmanName;
            parameters[39].Value = model.cashierId;
            parameters[40].Value = model.cashierCode;
            parameters[41].Value = model.cashierName;
            // Returns true only when the insert affected a row. Exceptions from ExecuteNonQuery
            // are not caught here.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="id"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool ChangePwd(string id,string password)
        {
            // Updates only Password for the member Id and stores the string exactly as passed. It
            // returns false when no member has that Id.
            StringBuilder strSql = new StringBuilder();
            // Changing the password sets IsUpload to 1, unlike Update, which sets it to 0.
            strSql.Append("update POS_Customer set IsUpload=1,");
            strSql.Append(" Password = @Password  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Password", DbType.String,50),					
					new SQLiteParameter("@Id", DbType.String,50)
                                           };
            // The array declares Password first and Id second, the reverse of their order in the
            // SQL. The names decide binding and the indexes decide the values, so the two
            // assignments must stay paired with these positions.
            parameters[0].Value = password;
            parameters[1].Value = id;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 客户预存账增加流水
        /// </summary>
        /// <returns></returns>
        public bool AddCustChargeLedger(List<CustChargeAccountJson> models)
        {
            // Each entry takes all of its values from its own CustChargeAccountJson, including Id,
            // IsDelete and IsUpload. Unlike Add, nothing is forced to 0 here.
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            if (models != null && models.Count > 0)
            {
                // One insert command is built per ledger entry, and all run in a single
                // transaction. Either every entry is written or none is.
                models.ForEach((model) =>
                {
                    // A new StringBuilder and parameter array are created inside the lambda for
                    // each entry, so no two commands share parameter objects.
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into POS_CustChargeLedger(");
                    strSql.Append("Id,StoreId,StoreName,StoreSysCode,PosId,TransId,TransNo,TransType,TransName,TransAmt,TransDate,CustId,CustCode,CustName,PayId,PayCode,PayName,PayTransNo,RepayNo,Remark,IsDelete,CreatedTime,CreatedBy,HandoverId,IsUpload,CustMobile,discountAmt)");
                    strSql.Append(" values (");
                    strSql.Append("@Id,@StoreId,@StoreName,@StoreSysCode,@PosId,@TransId,@TransNo,@TransType,@TransName,@TransAmt,@TransDate,@CustId,@CustCode,@CustName,@PayId,@PayCode,@PayName,@PayTransNo,@RepayNo,@Remark,@IsDelete,@CreatedTime,@CreatedBy,@HandoverId,@IsUpload,@CustMobile,@discountAmt)");
                    SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@StoreName", DbType.String,50),
					new SQLiteParameter("@StoreSysCode", DbType.String,15),
					new SQLiteParameter("@PosId", DbType.String,2),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransNo", DbType.String,50),
					new SQLiteParameter("@TransType", DbType.String,2),
					new SQLiteParameter("@TransName", DbType.String,10),
					new SQLiteParameter("@TransAmt", DbType.Decimal,8),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,50),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,10),
					new SQLiteParameter("@PayName", DbType.String,20),
					new SQLiteParameter("@PayTransNo", DbType.String,50),
					new SQLiteParameter("@RepayNo", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,4),
					new SQLiteParameter("@IsUpload", DbType.Int32,4),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@CustMobile", DbType.String,15),
                    new SQLiteParameter("@discountAmt", DbType.Decimal,15)
                    };

                    parameters[0].Value = model.id;
                    parameters[1].Value = model.storeId;
                    parameters[2].Value = model.storeName;
                    parameters[3].Value = model.storeSysCode;
                    parameters[4].Value = model.posId;
                    parameters[5].Value = model.transId;
                    parameters[6].Value = model.transNo;
                    parameters[7].Value = model.transType;
                    parameters[8].Value = model.transName;
                    parameters[9].Value = model.transAmt;
                    parameters[10].Value = model.transDate;
                    parameters[11].Value = model.custId;
                    parameters[12].Value = model.custCode;
                    parameters[13].Value = model.custName;
                    parameters[14].Value = model.payId;
                    parameters[15].Value = model.payCode;
                    parameters[16].Value = model.payName;
                    parameters[17].Value = model.payTransNo;
                    parameters[18].Value = model.repayNo;
                    parameters[19].Value = model.remark;
                    parameters[20].Value = model.isDelete;
                    parameters[21].Value = model.isUpload;
                    parameters[22].Value = model.createdTime;
                    parameters[23].Value = model.createdBy;
                    parameters[24].Value = model.handoverId;
                    parameters[25].Value = model.custMobile ;
                    // A missing discount is stored as 0 rather than null.
                    parameters[26].Value = model.discountAmt.GetValueOrDefault();
                    var cmd = new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters };
                    commands.Add(cmd);
                });
                // The result is whatever ExecuteSqlTran reports for the whole batch. For example,
                // three entries give three insert commands in one call, and they are reported
                // together as one success or failure.
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);

            }
            // An empty or null list writes nothing and returns false.
            return false;

        }

        /// <summary>
        /// 支付判定会员预存的流水是否退款
        /// </summary>
        /// <param name="strSalesNo"></param>
        /// <returns></returns>
        public DataSet GetCustChargeLedger(string strSalesNo)
        {
            // There are two result sets, one for TransType '0' and one for '1'. Each has a row
            // only when matching entries exist. The caller checks which table is non-empty to tell
            // whether the sale has a charge, a refund, or both.
            string sql = @"select * from(SELECT count(1) as count From POS_CustChargeLedger t WHERE t.TransNo=@TransNo and t.TransType='0' and t.IsDelete=0) WHERE count>0 ;
                                                           select * from(SELECT count(1) as count From POS_CustChargeLedger t WHERE t.TransNo=@TransNo and t.TransType='1' and t.IsDelete=0) WHERE count>0 ;";
            // The single @TransNo parameter serves both statements. Each inner count always
            // returns one row, and the outer count>0 filter removes that row when the count is
            // zero. For example, a transaction with two type '0' entries and none of type '1'
            // gives a first table with count 2 and an empty second table.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@TransNo", DbType.String,50)	};
            parameters[0].Value = strSalesNo;

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, parameters);
        }

        public DataSet GetIsCustChargeLedger(string strSalesNo)
        {
            // Returns the full live ledger rows for the transaction number, whatever their
            // TransType. GetCustChargeLedger, in contrast, only returns counts split by type.
            string sql = @"select * from POS_CustChargeLedger WHERE TransNo=@TransNo and IsDelete=0";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@TransNo", DbType.String,50)	};
            parameters[0].Value = strSalesNo;

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, parameters);
        }


        /// <summary>
        /// 增加会员账户购买的产品流水
        /// </summary>
        /// <returns></returns>
        public bool AddCustProductsLedger(CustProductsLedger model)
        {
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // A null model returns false without touching the database.
            if (model != null)
            {
                // All 36 values come from the model, and none is generated here. The caller
                // therefore sets id, the timestamps and docStatus. The console queries below list
                // only docStatus 0, so an entry written with another docStatus never appears in
                // them.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into pos_cust_product_ledger(");
                strSql.Append("Id,StoreId,custId,custCode,custName,orgStartDate,orgEndDate,proId,proCode,proName,proDays,payAmt,transDate,payId,payCode,payName,transPayNo,handoverId,cashierId,cashierCode,cashierName,posId,remark,define1,define2,purChannel,docStatus,createdTime,createdBy,lastUpdateTime,lastUpdateBy,sysUpdateTime,transNo,salesmanId,salesmanCode,salesmanName)");
                strSql.Append(" values (");
                strSql.Append("@Id,@StoreId,@custId,@custCode,@custName,@orgStartDate,@orgEndDate,@proId,@proCode,@proName,@proDays,@payAmt,@transDate,@payId,@payCode,@payName,@transPayNo,@handoverId,@cashierId,@cashierCode,@cashierName,@posId,@remark,@define1,@define2,@purChannel,@docStatus,@createdTime,@createdBy,@lastUpdateTime,@lastUpdateBy,@sysUpdateTime,@transNo,@salesmanId,@salesmanCode,@salesmanName)");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@custId", DbType.String,50),
					new SQLiteParameter("@custCode", DbType.String,50),
					new SQLiteParameter("@custName", DbType.String,50),
					new SQLiteParameter("@orgStartDate", DbType.String,50),
					new SQLiteParameter("@orgEndDate", DbType.String,50),
					new SQLiteParameter("@proId", DbType.String,50),
					new SQLiteParameter("@proCode", DbType.String,50),
					new SQLiteParameter("@proName", DbType.String,50),
					new SQLiteParameter("@proDays", DbType.Int32,11),
					new SQLiteParameter("@payAmt", DbType.Decimal,8),
					new SQLiteParameter("@transDate", DbType.String,50),
					new SQLiteParameter("@payId", DbType.String,50),
					new SQLiteParameter("@payCode", DbType.String,50),
					new SQLiteParameter("@payName", DbType.String,50),
					new SQLiteParameter("@transPayNo", DbType.String,20),
					new SQLiteParameter("@handoverId", DbType.String,50),
					new SQLiteParameter("@cashierId", DbType.String,50),
					new SQLiteParameter("@cashierCode", DbType.String,50),
					new SQLiteParameter("@cashierName", DbType.String,50),
					new SQLiteParameter("@posId", DbType.String,50),
					new SQLiteParameter("@remark", DbType.String,100),
					new SQLiteParameter("@define1", DbType.String,50),
					new SQLiteParameter("@define2", DbType.String,50),
					new SQLiteParameter("@purChannel", DbType.String,50),
					new SQLiteParameter("@docStatus", DbType.String,50),
					new SQLiteParameter("@createdTime", DbType.String,50),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,50),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
					new SQLiteParameter("@sysUpdateTime", DbType.String,50),
					new SQLiteParameter("@transNo", DbType.String,50),
					new SQLiteParameter("@salesmanId", DbType.String,50),
					new SQLiteParameter("@salesmanCode", DbType.String,50),
                    new SQLiteParameter("@salesmanName", DbType.String,50)
                    };

                parameters[0].Value = model.id;
                parameters[1].Value = model.storeId;
                parameters[2].Value = model.custId;
                parameters[3].Value = model.custCode;
                parameters[4].Value = model.custName;
                parameters[5].Value = model.orgStartDate;
                parameters[6].Value = model.orgEndDate;
                parameters[7].Value = model.proId;
                parameters[8].Value = model.proCode;
                parameters[9].Value = model.proName;
                // proDays is bound as Int32 and payAmt as Decimal. Every other value in this
                // insert is bound as String.
                parameters[10].Value = model.proDays;
                parameters[11].Value = model.payAmt;
                parameters[12].Value = model.transDate;
                parameters[13].Value = model.payId;
                parameters[14].Value = model.payCode;
                parameters[15].Value = model.payName;
                parameters[16].Value = model.transPayNo;
                parameters[17].Value = model.handoverId;
                parameters[18].Value = model.cashierId;
                parameters[19].Value = model.cashierCode;
                parameters[20].Value = model.cashierName;
                parameters[21].Value = model.posId;
                parameters[22].Value = model.remark;
                parameters[23].Value = model.define1;
                parameters[24].Value = model.define2;
                parameters[25].Value = model.purChannel;
                parameters[26].Value = model.docStatus;
                parameters[27].Value = model.createdTime;
                parameters[28].Value = model.createdBy;
                parameters[29].Value = model.lastUpdateTime;
                parameters[30].Value = model.lastUpdateBy;
                parameters[31].Value = model.sysUpdateTime;
                parameters[32].Value = model.transNo;
                parameters[33].Value = model.salesmanId;
                parameters[34].Value = model.salesmanCode;
                parameters[35].Value = model.salesmanName;

                var cmd = new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters };
                commands.Add(cmd);
                // A single insert is still run through the transaction helper, so the result
                // follows its success flag rather than a row count.
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);

            }
            return false;

        }

        /// <summary>
        /// 会员上传成功以后，修改更新状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateCustProductsLedger(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // docStatus 1 marks the entry as uploaded. The console queries below list only
            // docStatus 0.
            strSql.Append("update pos_cust_product_ledger set docStatus = 1 ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)	};
            // Returns false when no ledger row has that Id. Running it again on a row already
            // marked still matches that row, so the call reports true again.
            parameters[0].Value = id;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询控制台会员帐户销售流水
        /// </summary>
        /// <returns></returns>
        public DataSet GetCustProductsLedger(string StartDate, string EndDate, string Custid, int pageSize, int pageIndex)
        {
            // The dates are compared as text with between, so they must share one sortable format.
            // Pages are numbered from 1.
            string sql = string.Format(@"select * from pos_cust_product_ledger 
                                        WHERE transDate between @StartDate and @EndDate and docStatus = 0 and Custid = @Custid order by transDate desc limit {0} offset {1} ;",
                                        pageSize, (pageIndex - 1) * pageSize);
            // between is inclusive at both ends, so entries whose transDate equals StartDate or
            // EndDate are included. For example, pageSize 15 and pageIndex 2 skip the first 15
            // matches, newest first.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@StartDate", DbType.String,50),
					new SQLiteParameter("@EndDate", DbType.String,50),
					new SQLiteParameter("@Custid", DbType.String,50)	};
            parameters[0].Value = StartDate;
            parameters[1].Value = EndDate;
            parameters[2].Value = Custid;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, parameters);
        }

        /// <summary>
        /// 查询控制台会员帐户销售流水
        /// </summary>
        /// <returns></returns>
        public int GetCustProductsCount(string StartDate, string EndDate, string Custid)
        {
            // Applies the same filter as GetCustProductsLedger without paging, so together the two
            // give one page and its total.
            string sql = @"select count(*) from pos_cust_product_ledger 
                                        WHERE transDate between @StartDate and @EndDate and docStatus = 0 and Custid = @Custid;";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@StartDate", DbType.String,50),
					new SQLiteParameter("@EndDate", DbType.String,50),
					new SQLiteParameter("@Custid", DbType.String,50)	};
            parameters[0].Value = StartDate;
            parameters[1].Value = EndDate;
            parameters[2].Value = Custid;
            object ledgerCount= SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameters);
            // A null scalar is reported as 0.
            if(ledgerCount==null)
            {
                return 0;
            }
            return Convert.ToInt32(ledgerCount);
        }

        /// <summary>
        /// 根据流水号查询记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetCustProductsLedgerOne(string id)
        {
            // Looks up one entry by id whatever its docStatus, so it also finds entries already
            // marked by UpdateCustProductsLedger.
            string sql = @"select * from pos_cust_product_ledger WHERE id = @Id";
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)	};
            parameters[0].Value = id;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, parameters);
        }

        /// <summary>
        /// DataTable转Model
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<CustProductsLedger> CustProductTableToList(DataTable dt)
        {
            // This returns null, not an empty list, when the table has no rows, so callers must
            // check for null.
            List<CustProductsLedger> lstCustProducts = null;
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                lstCustProducts = new List<CustProductsLedger>();
                CustProductsLedger model = null;
                // Each row lookup here has no Contains guard, so every column named below must
                // exist in the table. A select * on pos_cust_product_ledger supplies all of them.
                foreach (DataRow row in dt.Rows)
                {
                    model = new CustProductsLedger();
                    // The null checks never match a DataRow value, because a database null comes
                    // back as DBNull. Such values therefore become an empty string. Only proDays
                    // and payAmt skip empty text before parsing.
                    if (row["id"] != null)
                    {
                        model.id = row["id"].ToString();
                    }
                    if (row["storeId"] != null)
                    {
                        model.storeId = row["storeId"].ToString();
                    }
                    if (row["custId"] != null)
                    {
                        model.custId = row["custId"].ToString();
                    }
                    if (row["custCode"] != null)
                    {
                        model.custCode = row["custCode"].ToString();
                    }
                    if (row["custName"] != null)
                    {
                        model.custName = row["custName"].ToString();
                    }
                    if (row["orgStartDate"] != null)
                    {
                        model.orgStartDate = row["orgStartDate"].ToString();
                    }
                    if (row["orgEndDate"] != null)
                    {
                        model.orgEndDate = row["orgEndDate"].ToString();
                    }
                    if (row["proId"] != null)
                    {
                        model.proId = row["proId"].ToString();
                    }
                    if (row["proCode"] != null)
                    {
                        model.proCode = row["proCode"].ToString();
                    }
                    if (row["proName"] != null)
                    {
                        model.proName = row["proName"].ToString();
                    }
                    // DBNull becomes empty text and is skipped by the empty check. Any other text
                    // that is not a number makes int.Parse or decimal.Parse throw a
                    // FormatException, and the whole mapping stops.
                    if (row["proDays"] != null && row["proDays"].ToString() != "")
                    {
                        model.proDays = int.Parse(row["proDays"].ToString());
                    }
                    if (row["payAmt"] != null && row["payAmt"].ToString() != "")
                    {
                        model.payAmt = decimal.Parse(row["payAmt"].ToString());
                    }
                    if (row["transDate"] != null)
                    {
                        model.transDate = row["transDate"].ToString();
                    }
                    if (row["payId"] != null)
                    {
                        model.payId = row["payId"].ToString();
                    }
                    if (row["payCode"] != null)
                    {
                        model.payCode = row["payCode"].ToString();
                    }
                    if (row["payName"] != null)
                    {
                        model.payName = row["payName"].ToString();
                    }
                    if (row["transPayNo"] != null)
                    {
                        model.transPayNo = row["transPayNo"].ToString();
                    }
                    if (row["handoverId"] != null)
                    {
                        model.handoverId = row["handoverId"].ToString();
                    }
                    if (row["cashierId"] != null)
                    {
                        model.cashierId = row["cashierId"].ToString();
                    }
                    if (row["cashierCode"] != null)
                    {
                        model.cashierCode = row["cashierCode"].ToString();
                    }
                    if (row["cashierName"] != null)
                    {
                        model.cashierName = row["cashierName"].ToString();
                    }
                    if (row["posId"] != null)
                    {
                        model.posId = row["posId"].ToString();
                    }
                    if (row["remark"] != null)
                    {
                        model.remark = row["remark"].ToString();
                    }
                    if (row["define1"] != null)
                    {
                        model.define1 = row["define1"].ToString();
                    }
                    if (row["define2"] != null)
                    {
                        model.define2 = row["define2"].ToString();
                    }
                    if (row["purChannel"] != null)
                    {
                        model.purChannel = row["purChannel"].ToString();
                    }
                    if (row["docStatus"] != null)
                    {
                        model.docStatus = row["docStatus"].ToString();
                    }
                    if (row["createdTime"] != null)
                    {
                        model.createdTime = row["createdTime"].ToString();
                    }
                    if (row["createdBy"] != null)
                    {
                        model.createdBy = row["createdBy"].ToString();
                    }
                    if (row["lastUpdateTime"] != null)
                    {
                        model.lastUpdateTime = row["lastUpdateTime"].ToString();
                    }
                    if (row["lastUpdateBy"] != null)
                    {
                        model.lastUpdateBy = row["lastUpdateBy"].ToString();
                    }
                    if (row["sysUpdateTime"] != null)
                    {
                        model.sysUpdateTime = row["sysUpdateTime"].ToString();
                    }
                    // salesmanId, salesmanCode and salesmanName are written by
                    // AddCustProductsLedger but are not copied into the model here.
                    if (row["transNo"] != null)
                    {
                        model.transNo = row["transNo"].ToString();
                    }
                    lstCustProducts.Add(model);
                }
            }
            return lstCustProducts;
        }

        /// <summary>
        /// 增加推荐人记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddCustPromoterRecordMaster(CustPromoterRecord model)
        {
            // Inserts one promoter record, taking id, store, SalesH, SalesDetail and the creation
            // fields from the model, and runs it at once. UpdateCustPromoterRecord later sets both
            // flags to 1 for the same Id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_PromoterRecord(");
            strSql.Append("Id,StoreId,SalesH,SalesDetail,IsUpload,IsDelete,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@SalesH,@SalesDetail,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SalesH", DbType.String,2000),
					new SQLiteParameter("@SalesDetail", DbType.String,10000),
					new SQLiteParameter("@IsUpload", DbType.Int32,11),
					new SQLiteParameter("@IsDelete", DbType.Int32,11),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.salesH;
            parameters[3].Value = model.salesDetail;
            // New promoter records always start as not uploaded and not deleted.
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.createdTime;
            parameters[7].Value = model.createdBy;
            // Returns true only when the insert affected a row. Exceptions from the helper are not
            // caught here.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量增加会员
        /// </summary>
        /// <returns></returns>
        public int insertCustList(List<CustMaster> custlist)
        {
            // Imports members in one transaction on a dedicated connection. One command object is
            // reused: its text is set once and its parameters are replaced for each member. An
            // empty list commits nothing and returns 0, the same value a failure returns. A null
            // list throws in the foreach, which is caught, rolled back and logged.
            int rows = 0;
            // The using block closes the connection on every exit, including the return inside the
            // catch, which comes after the rollback.
            using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
            {
                // Opening the connection and beginning the transaction happen before the try, so a
                // failure at either step is not caught here and reaches the caller.
                conn.Open();
                SQLiteTransaction tran = conn.BeginTransaction(); SQLiteCommand cmd = new SQLiteCommand(conn);
                try
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into POS_Customer(");
                    // Unlike Add, this insert leaves out JoinDate, ChargeAccount, CustTel, both
                    // CustDefine columns, chargeMaxAmout, SalesManId, isWhole and chipCode. Those
                    // columns get the table's defaults for imported members.
                    strSql.Append("Id,StoreId,BirthDay,Email,Addr,Remark,MemberStartDate,MemberEndDate,Status,IsDelete,IsUpload,CreatedTime,CreatedBy,IssueStoreId,CustCode,CustName,CustMobile,GradeId,Sex,Password,TTLPoints,TTLRecharge");
                    strSql.Append(") values (");
                    // TTLRecharge is fixed at 0 for imported members, while TTLPoints takes the
                    // imported value. Balance rows are written separately by insertCustPointList.
                    strSql.Append("@Id,@StoreId,@BirthDay,@Email,@Addr,@Remark,@MemberStartDate,@MemberEndDate,@Status,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@IssueStoreId,@CustCode,@CustName,@CustMobile,@GradeId,@Sex,@Password,@TTLPoints,0");
                    strSql.Append(") ");

                    cmd.CommandText = strSql.ToString();
                    foreach (var model in custlist)
                    {
                        // The counter goes up before the insert runs, so after a rollback it also
                        // counts the member that failed.
                        rows++;
                        // The parameters are rebuilt for every row because the collection is
                        // cleared, so no value from the previous member carries over.
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@StoreId", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@BirthDay", DbType.String, 10));
                        cmd.Parameters.Add(new SQLiteParameter("@Email", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@Addr", DbType.String, 100));
                        cmd.Parameters.Add(new SQLiteParameter("@Remark", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@MemberStartDate", DbType.String, 10));
                        cmd.Parameters.Add(new SQLiteParameter("@MemberEndDate", DbType.String, 10));
                        cmd.Parameters.Add(new SQLiteParameter("@Status", DbType.String, 2));
                        cmd.Parameters.Add(new SQLiteParameter("@IsDelete", DbType.Int32, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@IsUpload", DbType.Int32, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@CreatedTime", DbType.String, 19));
                        cmd.Parameters.Add(new SQLiteParameter("@CreatedBy", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@IssueStoreId", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@CustCode", DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@CustName", DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@CustMobile", DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@GradeId", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@Sex", DbType.String, 1));
                        cmd.Parameters.Add(new SQLiteParameter("@Password", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@TTLPoints", DbType.String, 50));

                        cmd.Parameters["@Id"].Value = model.id;
                        cmd.Parameters["@StoreId"].Value = model.storeId;
                        cmd.Parameters["@BirthDay"].Value = model.birthDay;
                        cmd.Parameters["@Email"].Value = model.email;
                        cmd.Parameters["@Addr"].Value = model.addr;
                        cmd.Parameters["@Remark"].Value = model.remark;
                        cmd.Parameters["@MemberStartDate"].Value = model.memberStartDate;
                        cmd.Parameters["@MemberEndDate"].Value = model.memberEndDate;
                        cmd.Parameters["@Status"].Value = model.status;
                        cmd.Parameters["@IsDelete"].Value = 0;
                        cmd.Parameters["@IsUpload"].Value = 0;
                        cmd.Parameters["@CreatedTime"].Value = model.createdTime;
                        cmd.Parameters["@CreatedBy"].Value = model.createdBy;
                        // IssueStoreId is filled from storeId, not from a field of its own. The
                        // issuing store is always the same as the owning store at import.
                        cmd.Parameters["@IssueStoreId"].Value = model.storeId;
                        cmd.Parameters["@CustCode"].Value = model.custCode;
                        cmd.Parameters["@CustName"].Value = model.custName;
                        cmd.Parameters["@CustMobile"].Value = model.custMobile;
                        cmd.Parameters["@GradeId"].Value = model.gradeId;
                        cmd.Parameters["@Sex"].Value = model.sex;
                        cmd.Parameters["@Password"].Value = model.password;
                        cmd.Parameters["@TTLPoints"].Value = model.ttlPoints;
                        cmd.ExecuteNonQuery();
                    }

                    // The commit is reached only after every member has been inserted without an
                    // exception. A single failure in the loop jumps to the catch before any
                    // commit. For example, a list of 250 members returns 250 on success.
                    tran.Commit();
                    return rows;
                }
                catch (Exception ex)
                {
                    // After the rollback none of this batch is in POS_Customer, so 0 is returned
                    // and the business log records the reason.
                    tran.Rollback();
                    Log.SaveLogByBusiness("导入会员失败:" + ex.Message);
                    return 0;
                }
            }

        }

        /// <summary>
        /// 批量增加会员积分
        /// </summary>
        /// <returns></returns>
        public int insertCustPointList(List<CustMaster> custlist)
        {
            // Writes one POS_CustPointBalance row per member in its own transaction, doing row by
            // row what insertCustPoint does. This batch is separate from insertCustList, so the
            // member batch can commit while this balance batch rolls back, or the reverse. An
            // empty list returns 0, the same value as a failure.
            int rows = 0;
            using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
            {
                conn.Open();
                SQLiteTransaction tran = conn.BeginTransaction(); SQLiteCommand cmd = new SQLiteCommand(conn);
                try
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("insert into POS_CustPointBalance(");
                    strSql.Append("Id,CustId,TTLPoints,StoreId,CreatedTime,CreatedBy,IsDelete,IsUpload");
                    strSql.Append(") values (");
                    strSql.Append("@Id,@CustId,@TTLPoints,@StoreId,@CreatedTime,@CreatedBy,@IsDelete,@IsUpload");
                    strSql.Append(") ");

                    cmd.CommandText = strSql.ToString();
                    foreach (var cust in custlist)
                    {
                        rows++;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@CustId", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@TTLPoints", DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@StoreId", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@CreatedTime", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@CreatedBy", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@IsDelete", DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@IsUpload", DbType.String, 50));



                        // Each balance row gets a fresh id. The customer link lives only in
                        // CustId, so importing the same list twice creates duplicate balance rows
                        // for each customer.
                        cmd.Parameters["@Id"].Value = Utils.GuidToStringID();
                        // cust.id must be the same Id used for the member in insertCustList.
                        // Otherwise the balance row will not join to any member in GetList or
                        // GetCustList.
                        cmd.Parameters["@CustId"].Value = cust.id;
                        cmd.Parameters["@TTLPoints"].Value = cust.ttlPoints;
                        cmd.Parameters["@StoreId"].Value = cust.storeId;
                        cmd.Parameters["@CreatedTime"].Value = cust.createdTime;
                        cmd.Parameters["@CreatedBy"].Value = cust.createdBy;
                        cmd.Parameters["@IsDelete"].Value = 0;
                        cmd.Parameters["@IsUpload"].Value = 0;
                        cmd.ExecuteNonQuery();
                    }

                    // As in insertCustList, the count returned is the number of list entries. For
                    // example, a list of 80 returns 80 once the commit succeeds.
                    tran.Commit();
                    return rows;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    Log.SaveLogByBusiness("导入积分失败:" + ex.Message);
                    return 0;
                }
            }

        }

        /// <summary>
        /// 客户计次流水增加SQL
        /// </summary>
        public DBSQLCommand AddCustItemTimesLedgerComm(CustItemTimesLedger model)
        {
            // Builds the same statement and 42 parameters as AddCustItemTimesLedger but does not
            // run it. The caller can put it in one transaction with other commands through
            // ExecuteSqlTran. Any change to the column list must be made in both methods.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustItemTimesLedger(");
            strSql.Append("id,storeId,custId,posId,custItemTimestId,usedDate,timesType,payId,payCode,transPayNo,beforeTimesQty,useTimesQty,isDelete,createdTime,createdBy,createdByAccount,payAmt,orderNo,payChangeAmt,payName,custName,itemTimesName,itemName,timesCostPrice,timesRetailPrice,storeName,timesTypeName,timesCode,timesConsumeCostAmt,timesConsumeGainAmt,custCode,HandoverId,discountAmt,remark,define1,define2,salesmanId,salesmanCode,salesmanName,cashierId,cashierCode,cashierName)");
            strSql.Append(" values (");
            strSql.Append("@id,@storeId,@custId,@posId,@custItemTimestId,@usedDate,@timesType,@payId,@payCode,@transPayNo,@beforeTimesQty,@useTimesQty,@isDelete,@createdTime,@createdBy,@createdByAccount,@payAmt,@orderNo,@payChangeAmt,@payName,@custName,@itemTimesName,@itemName,@timesCostPrice,@timesRetailPrice,@storeName,@timesTypeName,@timesCode,@timesConsumeCostAmt,@timesConsumeGainAmt,@custCode,@HandoverId,@discountAmt,@remark,@define1,@define2,@salesmanId,@salesmanCode,@salesmanName,@cashierId,@cashierCode,@cashierName)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@custId", DbType.String,50),
					new SQLiteParameter("@posId", DbType.String,2),
					new SQLiteParameter("@custItemTimestId", DbType.String,50),
					new SQLiteParameter("@usedDate", DbType.String,10),
					new SQLiteParameter("@timesType", DbType.String,10),
					new SQLiteParameter("@payId", DbType.String,50),
					new SQLiteParameter("@payCode", DbType.String,10),
					new SQLiteParameter("@transPayNo", DbType.String,50),
					new SQLiteParameter("@beforeTimesQty", DbType.Int32,8),
					new SQLiteParameter("@useTimesQty", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
					new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@createdByAccount", DbType.String,50),
					new SQLiteParameter("@payAmt", DbType.Decimal,8),
					new SQLiteParameter("@orderNo", DbType.String,50),
					new SQLiteParameter("@payChangeAmt", DbType.Decimal,8),
					new SQLiteParameter("@payName", DbType.String,50),
					new SQLiteParameter("@custName", DbType.String,100),
					new SQLiteParameter("@itemTimesName", DbType.String,50),
					new SQLiteParameter("@itemName", DbType.String,50),
					new SQLiteParameter("@timesCostPrice", DbType.Decimal,8),
					new SQLiteParameter("@timesRetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@storeName", DbType.String,100),
					new SQLiteParameter("@timesTypeName", DbType.String,100),
					new SQLiteParameter("@timesCode", DbType.String,30),
					new SQLiteParameter("@timesConsumeCostAmt", DbType.Decimal,8),
					new SQLiteParameter("@timesConsumeGainAmt", DbType.Decimal,8),
					new SQLiteParameter("@custCode", DbType.String,30),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@discountAmt", DbType.String,30),
					new SQLiteParameter("@remark", DbType.String,30),
					new SQLiteParameter("@define1", DbType.String,30),
					new SQLiteParameter("@define2", DbType.String,30),
					new SQLiteParameter("@salesmanId", DbType.String,50),
					new SQLiteParameter("@salesmanCode", DbType.String,30),
					new SQLiteParameter("@salesmanName", DbType.String,50),
                    new SQLiteParameter("@cashierId", DbType.String,50),
					new SQLiteParameter("@cashierCode", DbType.String,30),
					new SQLiteParameter("@cashierName", DbType.String,50)};

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.custId;
            parameters[3].Value = model.posId;
            parameters[4].Value = model.custItemTimestId;
            parameters[5].Value = model.usedDate;
            parameters[6].Value = model.timesType;
            parameters[7].Value = model.payId;
            parameters[8].Value = model.payCode;
            parameters[9].Value = model.transPayNo;
            parameters[10].Value = model.beforeTimesQty;
            parameters[11].Value = model.useTimesQty;
            parameters[12].Value = model.isDelete;
            parameters[13].Value = model.createdTime;
            parameters[14].Value = model.createdBy;
            parameters[15].Value = model.createdByAccount;
            parameters[16].Value = model.payAmt;
            parameters[17].Value = model.orderNo;
            parameters[18].Value = model.payChangeAmt;
            parameters[19].Value = model.payName;
            parameters[20].Value = model.custName;
            parameters[21].Value = model.itemTimesName;
            parameters[22].Value = model.itemName;
            parameters[23].Value = model.timesCostPrice;
            parameters[24].Value = model.timesRetailPrice;
            parameters[25].Value = model.storeName;
            parameters[26].Value = model.timesTypeName;
            parameters[27].Value = model.timesCode;
            parameters[28].Value = model.timesConsumeCostAmt;
            parameters[29].Value = model.timesConsumeGainAmt;
            parameters[30].Value = model.custCode;
            parameters[31].Value = model.handoverId;
            parameters[32].Value = model.discountAmt;
            parameters[33].Value = model.remark;
            parameters[34].Value = model.define1;
            parameters[35].Value = model.define2;
            parameters[36].Value = model.salesmanId;
            parameters[37].Value = model.salesmanCode;
            parameters[38].Value = model.salesmanName;
            parameters[39].Value = model.cashierId;
            parameters[40].Value = model.cashierCode;
            parameters[41].Value = model.cashierName;


            return new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters };
        }


        #region 服装王管家

        /// <summary>
        /// 修改会员卡号
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="custNewCode"></param>
        /// <returns></returns>
        public bool UpdateCustNewCode(string custid,string custNewCode)
        {
            // Changes only CustCode for the member Id and runs at once. It returns false when no
            // member has that Id, and nothing here checks whether another member already uses the
            // new code.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Customer set ");
            strSql.Append(" CustCode = @CustCode ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50)		};
            parameters[0].Value = custid;
            parameters[1].Value = custNewCode;
            // Only the code changes. IsUpload is not reset, so this edit is not flagged for
            // upload.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
         
        ///获取积分
        public decimal GetSalesPoint(string  salesId )
        {
            try
            {
                // The SQL text and parameter array are built once, and whichever helper is chosen
                // below receives the same pair.
                StringBuilder strSql = new StringBuilder();
                // Only the first matching ledger row's PointValue is returned. Further rows for
                // the same sale are not summed.
                strSql.Append("SELECT PointValue FROM POS_CustPointLedger  WHERE TransId=@TransId");
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@TransId", DbType.String,50)};
                parameters[0].Value = salesId;
                object pointValue = null;
                // The query runs against the local store unless YunVersionData is set. In that
                // case the point ledger is read through SalesHelper instead.
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    pointValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
                }
                else
                {
                    string salesConnect;
                    Utils.GetDefaultSalesConnect(out salesConnect);
                    pointValue = SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
                }
                // Zero, negative, null or unparsable results all return 0, and so does any
                // exception. A missing sale therefore looks the same as a sale that earned no
                // points.
                if (pointValue!=null&&DataParse.GetDecimal(pointValue)>0)
                {
                    // For example, a stored PointValue of 12.5 returns 12.5, while a stored value
                    // of -3 returns 0.
                    return DataParse.GetDecimal(pointValue);
                }
                else
                {
                    return 0;
                }
              
            }
            catch (Exception)
            {
                return 0;
            }
        }


        #endregion
    }
}
