namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One scale PLU assigned to one store item.
    /// </summary>
    public class PluData
    {
        /// <summary>
        /// 店铺商品ID
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 电子秤PLU
        /// </summary>
        public string elecPLU { get; set; }
    }
}
