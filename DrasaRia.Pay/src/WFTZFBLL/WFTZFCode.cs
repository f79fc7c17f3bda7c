/*
 * Reply codes for the WFTZF channel; success is "SUCCESS" for both return_code and result_code,
 * and PAYING means still in progress.
 */
namespace DrasaRia.Pay.WFTZFBLL
{
    /// <summary>
    /// 返回码(return_code/result_code)
    /// </summary>
    public class WFTZFCode
    {
        public static readonly string WFTZFCodeSUCCESS = "SUCCESS";
        public static readonly string WFTZFresuCodeSUCCESS = "SUCCESS";
        public static readonly string WFTZFresuCodePAYING = "PAYING";
    }
}
