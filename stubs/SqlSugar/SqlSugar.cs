// Stands in for the SqlSugar ORM (not served by NuGet here): the part of it the program uses
// (SqlSugarScope over SQLite, Insertable(x).ExecuteCommand(), Queryable<T>().ToList()/Count(),
// SugarTable/SugarColumn), working for real over System.Data.SQLite against the configured file.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    public enum DbType { MySql, SqlServer, Sqlite, Oracle, PostgreSQL }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName) { TableName = tableName; }
        public string TableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public string ColumnName { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
    }

    public class SqlSugarScope
    {
        readonly List<ConnectionConfig> configs;

        public SqlSugarScope(ConnectionConfig config) : this(new List<ConnectionConfig> { config }) { }

        // The configs are read at first use, as the real scope does, so a list filled later is seen.
        public SqlSugarScope(List<ConnectionConfig> configs) { this.configs = configs; }

        public IInsertable<T> Insertable<T>(T insertObj) where T : class, new() => new InsertableProvider<T>(this, insertObj);

        public ISugarQueryable<T> Queryable<T>() where T : class, new() => new QueryableProvider<T>(this);

        internal SQLiteConnection Open()
        {
            var config = configs?.FirstOrDefault() ?? throw new InvalidOperationException("SqlSugar: no ConnectionConfig");
            // Any DbType other than Sqlite throws here, while SqlSugar connects to MySQL, SQL
            // Server, Oracle or PostgreSQL.
            if (config.DbType != DbType.Sqlite)
                throw new NotSupportedException("SqlSugar: only DbType.Sqlite is provided");
            // Each Insertable or Queryable call opens its own connection and disposes it when the
            // call ends, whatever IsAutoCloseConnection says; SqlSugar keeps the connection open
            // when that flag is false.
            var conn = new SQLiteConnection(config.ConnectionString);
            conn.Open();
            return conn;
        }

        internal static string TableOf(Type t) => t.GetCustomAttribute<SugarTable>()?.TableName ?? t.Name;

        // Mapped columns: public read/write properties not marked IsIgnore, named by ColumnName or the property.
        internal static List<KeyValuePair<string, PropertyInfo>> ColumnsOf(Type t) =>
            t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
             .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<SugarColumn>()?.IsIgnore != true)
             .Select(p => new KeyValuePair<string, PropertyInfo>(p.GetCustomAttribute<SugarColumn>()?.ColumnName ?? p.Name, p))
             .ToList();
    }

    public interface IInsertable<T> { int ExecuteCommand(); }

    public interface ISugarQueryable<T> { List<T> ToList(); int Count(); }

    class InsertableProvider<T> : IInsertable<T> where T : class, new()
    {
        readonly SqlSugarScope db; readonly T obj;
        public InsertableProvider(SqlSugarScope db, T obj) { this.db = db; this.obj = obj; }

        public int ExecuteCommand()
        {
            var cols = SqlSugarScope.ColumnsOf(typeof(T)).Where(c => c.Value.GetCustomAttribute<SugarColumn>()?.IsIdentity != true).ToList();
            using (var conn = db.Open())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO [" + SqlSugarScope.TableOf(typeof(T)) + "] (" + string.Join(",", cols.Select(c => "[" + c.Key + "]"))
                    + ") VALUES (" + string.Join(",", cols.Select((c, i) => "@p" + i)) + ")";
                for (int i = 0; i < cols.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, cols[i].Value.GetValue(obj) ?? DBNull.Value);
                return cmd.ExecuteNonQuery();
            }
        }
    }

    class QueryableProvider<T> : ISugarQueryable<T> where T : class, new()
    {
        readonly SqlSugarScope db;
        public QueryableProvider(SqlSugarScope db) { this.db = db; }

        public int Count()
        {
            using (var conn = db.Open())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM [" + SqlSugarScope.TableOf(typeof(T)) + "]";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public List<T> ToList()
        {
            var cols = SqlSugarScope.ColumnsOf(typeof(T));
            var list = new List<T>();
            using (var conn = db.Open())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM [" + SqlSugarScope.TableOf(typeof(T)) + "]";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var col = cols.FirstOrDefault(c => string.Equals(c.Key, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                            if (col.Value == null || reader.IsDBNull(i)) continue;
                            var type = Nullable.GetUnderlyingType(col.Value.PropertyType) ?? col.Value.PropertyType;
                            var value = reader.GetValue(i);
                            col.Value.SetValue(row, type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
                        }
                        list.Add(row);
                    }
                }
            }
            return list;
        }
    }
}
