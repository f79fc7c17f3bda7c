/*
 * Two small result shapes: an envelope whose data is a single bool next to a separate success
 * flag, and ReturnChargInfo with two independent bool flags. All bools default to false, so an
 * unset field reads false.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 启用预约单时的校验及中间表
    /// </summary>
    public class ReturnStockjhtyMaster
    {
        public string msg
        {
            get; set;
        }
        public string code
        {
            get; set;
        }
        public bool data
        {
            get; set;
        }
        public string errorCode
        {
            get; set;
        }
        public string warnMsgType
        {
            get; set;
        }
        public bool success
        {
            get; set;
        }
    }

    public class ReturnChargInfo
    {
        public bool isCharge
        {
            get; set;
        }
        public bool isHuankuan
        {
            get; set;
        }
    }
}
