namespace DrasaRia.Common
{
    /// <summary>
    /// 按钮动作
    /// </summary>
    public enum BtnNormalAction
    {
        /// <summary>
        /// 清空
        /// </summary>
        Clear = 0,
        /// <summary>
        /// 打折
        /// </summary>
        DisCount = 1,
        /// <summary>
        /// 取消或挂起
        /// </summary>
       Suspend = 2,
       /// <summary>
        ///改价
       /// </summary>
       ChangePrice = 3,

       /// <summary>
        ///改数量
       /// </summary>
       ChangeQty=4,
       /// <summary>
        ///删除
       /// </summary>
       Delete=5,
       /// <summary>
        ///赠送
       /// </summary>
       Free=6,
       /// <summary>
        ///退货
       /// </summary>
       Return = 7,
       /// <summary>
       /// 锁定
       /// </summary>
       Lock = 8,
        /// <summary>
        ///手工
       /// </summary>
        Hand=9
    }
}
