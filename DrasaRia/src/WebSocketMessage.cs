/*
 * Holds one socket message: its type, text content, table info and an attached object.
 */
namespace DrasaRia
{
  public class WebSocketMessage
  {
    public WebSocketMsgType MsgType { get; set; }

    public string MsgContent { get; set; }
    public string StrTableInfo { get; set; }
    public object frmXxMain { get; set; }
  }

}
