/*
 * Holds a database-neutral description of one command parameter (name, DbType, value, direction
 * and optional size), which its constructors fill in different subsets of.
 */
using System;
using System.Data;

namespace DrasaRia.TData
{
    public class SQLParam
    {
        public String strParameterName; //参数名
        public DbType dbType; // 参数数据类型
        public object Value; // 参数数值
        public ParameterDirection parameterDirection; // 输入输出参数类型
        /// <summary>
        /// Nullable, so constructors that take no size leave it null, which is distinct from an
        /// explicit size of 0.
        /// </summary>
        public int? nSize; // 参数Value长度

        public SQLParam()
        {}

        //对于string输入
        public SQLParam(String parameterName, object theValue, ParameterDirection direction = ParameterDirection.Input)
        {
            strParameterName = parameterName;
            // The type is fixed to String whatever theValue holds, and nSize stays null.
            dbType = DbType.String;
            Value = theValue;
            parameterDirection = direction;
        }

        public SQLParam(String parameterName, DbType type, object theValue, int? theSize, ParameterDirection direction = ParameterDirection.Input)
        {
            strParameterName = parameterName;
            dbType = type;
            Value = theValue;
            parameterDirection = direction;
            nSize = theSize;
        }

        /// <summary>
        /// Leaves Value null until the caller assigns it.
        /// </summary>
        public SQLParam(String parameterName, DbType type, int? theSize, ParameterDirection direction = ParameterDirection.Input)
        {
            strParameterName = parameterName;
            dbType = type;
            parameterDirection = direction;
            nSize = theSize;
        }

        public SQLParam(String parameterName, DbType type, ParameterDirection direction = ParameterDirection.Input)
        {
            strParameterName = parameterName;
            dbType = type;
            parameterDirection = direction;
        }
    }
}
