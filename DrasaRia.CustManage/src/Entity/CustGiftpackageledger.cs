namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 会员红包账
    /// </summary>
    public class CustGiftpackageledger
    {
        /// <summary>
        /// 会员红包账对象
        /// </summary>
        public CustgiftpackageledgerMaster giftpackageledger { get; set; }
    }
}
