namespace DrasaRia.Common
{
    /// <summary>
    /// 活动类型
    /// 
    /// N无效 cardav卡 midlife汰旧换新 daycap每日限次
    /// </summary>
    public enum PromTypeEnum
    {
        /// <summary>
        /// None is 0 and means no promotion type. The letter codes follow declaration order, so S
        /// is 1.
        /// </summary>
        None,//空
        S, //满送
        D, //满打
        F, //搭送
        C, //积分点
        G, //积赠G
        DZ, //订制
        TD, //团购
        HG, //换购
        Single,//新品
        All,//结账
        Cust,//会员日
        SC,//满赠
        FC//附影系天

    }
}
