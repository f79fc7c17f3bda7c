/*
 * Numbers four data operations, query through delete, from zero to three.
 */
namespace DrasaRia.Sockets
{
    /// <summary>
    /// 数据操作类型
    /// </summary>
    public enum DataDML
    {
        Query = 0,
        Insert = 1,
        Update = 2,
        Delete = 3,
    }
}
