namespace DrasaRia.Common
{
    /// <summary>
    /// 
    ///随机赠送
    ///全部赠送
    ///指定赠送
    /// </summary>
    public enum GiftsType
    {
       /// <summary>
       /// 随机赠送
       /// </summary>
        One = 0,

       /// <summary>
       /// 全部赠送
       /// </summary>
       Two = 1,

       /// <summary>
       /// 指定赠送
       /// </summary>
       Three = 2,
        CDZ = 3,
        DZ = 4,
        F = 5,
        Q = 6,
        R = 7,
        ZX = 8,
    }
}
