namespace DrasaRia.Common
{
    /// <summary>
    /// 
    ///1 入库账改变 
    ///2 入库账不改变
    /// </summary>
    public enum ChangeEnum
    {
        /// <summary>
        /// 入库账改变 
        /// </summary>
        Change,
        /// <summary>
        /// 入库账不改变
        /// </summary>
        UnChange,
        /// <summary>
        /// 入库帐的金额和数量不改变，只写入出入库流水帐
        /// </summary>
        ChangeAndCharge 

    }
}
