/*
 * Plain data holder with four settable string properties: a return code, a return message, a face
 * code and an openid.
 */
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace DrasaRia.Pay.WXPayfaceBLL.WXPayfaceSDK
{
    public class ReturnWxpayfaceauthinfoMaster
    {
        public string return_code
        {
            get;
            set;
        }

        public string return_msg
        {
            get;
            set;
        }

        public string face_code { get; set; }

        public string openid { get; set; }
    }
}
