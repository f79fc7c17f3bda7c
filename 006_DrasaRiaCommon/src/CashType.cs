namespace DrasaRia.Common
{
    public enum CashType
    {
        /// <summary>
        /// 触屏式
        /// </summary>
        TouchScreen,
        /// <summary>
        /// 电子秤键盘式
        /// </summary>
        Grid,
        /// <summary>
        /// Members without explicit values are numbered by position, so inserting a member shifts
        /// every later value.
        /// </summary>
        Multis,
        Auto,
        /// <summary>
        /// "生鲜服务端"
        /// </summary>
        LiveServer,
        /// <summary>
        /// "生鲜收银端"
        /// </summary>
        Fresh,
        /// <summary>
        /// "珠宝
        /// </summary>
        Beauty,
        /// <summary>
        /// "超市主台"
        /// </summary>
        ScMain,
        /// <summary>
        /// Being last, this member takes the highest implicit value.
        /// </summary>
        ScMainExt
    }
}
