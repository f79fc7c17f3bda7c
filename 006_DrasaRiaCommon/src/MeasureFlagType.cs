namespace DrasaRia.Common
{
    /// <summary>
    /// 计量方式
    /// </summary>
    public enum MeasureFlagType
    {
        /// <summary>
        /// The codes are explicit from 0 to 3. P, no weighing, is the default.
        /// </summary>
        P = 0,//不计量
        S = 1,//打包秤
        J = 2,//机打秤
        Z = 3,//条码秤
    }
}
