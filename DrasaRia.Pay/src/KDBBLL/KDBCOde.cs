/*
 * Holds static readonly string codes: three short return codes and two status words used as plain
 * string values.
 */
namespace DrasaRia.Pay.KDBBLL
{
    /// <summary>
    /// 口袋宝返回码
    /// </summary>
    public class KDBCode
    {
        public static readonly string KDBCode200 = "200";
        public static readonly string KDBCodeQ8 = "Q8";
        public static readonly string KDBCodeQ9 = "Q9";

        public static readonly string KDBCode3 = "Success";
        public static readonly string KDBCode1 = "DuringThePayment";


    }
}
