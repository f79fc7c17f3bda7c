/*
 * Reply envelope with a code, a message and a payload typed by T.
 */
namespace DrasaRia.Pay.MTData
{
    /// <summary>
    /// 美团券接口返回(code为"1"表示失败)
    /// </summary>
    public class ReturnPrepareMaster<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }
}
