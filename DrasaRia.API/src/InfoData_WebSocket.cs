/*
 * Message shape for websocket pushes: user, business type, text and an order id in MsgOhter.
 * cptype is fixed to "H" and has no setter.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// websocketSpring数据封装
    /// </summary>
    public class WebSocketMaster
    {
        public string jktranstionid { get; set; }
        public string userName { get; set; }
        public string cptype { get { return "H"; } }
        public string bizType { get; set; }
        public string msg { get; set; }
        public MsgOhter extMsg { get; set; }
    }
    /// <summary>
    /// 其他参数封装
    /// </summary>
    public class MsgOhter
    {
        public string orderId { get; set; }
    }
}
