namespace DrasaRia.Common
{
    public enum CategoryType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// Values 0 and 1.
        /// </summary>
        CategoryId = 0,//类别代码
        Name = CategoryName,
        ClassName = CategoryName,
        CategoryName = 1,//类别名称
        BackCate = 2,
        CLOUD = 3,
        LOCAL = 4,
        Type = 5,
    }
}
