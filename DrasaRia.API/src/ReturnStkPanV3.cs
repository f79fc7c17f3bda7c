/*
 * ReturnStkPan returns the stock-take plan directly as data, while StkPanData wraps the same
 * posStktakeplan one level deeper.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 返回盘点计划列表
    /// </summary>
    public class ReturnStkPan
    {
        public string code { set; get; }
        public string msg { set; get; }
        public posStktakeplan data { set; get; }
        public string ErrorMessage { set; get; }
    }


    public class StkPanData
    {
        public posStktakeplan posStktakeplan { set; get; }
    }
}
