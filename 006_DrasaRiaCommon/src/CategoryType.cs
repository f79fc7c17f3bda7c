namespace DrasaRia.Common
{
    public enum CategoryType
    {
        /// <summary>
        /// Implicit values 0 and 1, so the order of these members matters.
        /// </summary>
        CategoryId,//类别代码
        CategoryName,//类别名称
    }
}
