/*
 * Two plain property classes with no logic: DBMaster describes a database by id, name and file
 * path, and ColumnInfo describes one table column's name, position, type and constraints.
 */
namespace DrasaRia.Common
{
    public class DBMaster
    {
        public string DBId { get; set; }
        public string DBName { get; set; }
        public string FilePath { get; set; }

    }

    public class ColumnInfo
    {
        public string Name { get; set; }
        /// <summary>
        /// Ordinal, MaxLength and DataTypeId are ints that start at 0 when no value is assigned.
        /// </summary>
        public int Ordinal { get; set; }
        public bool AllowDBNull { get; set; }
        public int MaxLength { get; set; } 
        public int DataTypeId { get; set; }
        public string DataType { get; set; }
        public bool AutoIncrement { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool Unique { get; set; }  
        public bool IsReadOnly { get; set; }
    }
}
