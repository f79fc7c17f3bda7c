/*
 * Holds plain data: ContentType carries the version, appId, requestId, data and sign strings of an
 * encrypted request, and SM4Context keeps a mode, a 32-entry long array sk and a padding flag,
 * defaulting to mode 1 with padding on.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;

namespace DrasaRia.Pay.ESXFBLL
{
    /// <summary>
    /// 加密传输基础类
    /// </summary>
    public class ContentType
    {
        public string version { get; set; }
        public string appId { get; set; }
        public string requestId { get; set; }
        public string data { get; set; }
        public string sign { get; set; }
    }


    /// <summary>
    /// SM4
    /// </summary>
    class SM4Context
    {
        public int mode;
        public long[] sk;
        public Boolean isPadding;
    
        public SM4Context()
        {
            this.mode = 1;
            this.isPadding = true;
            this.sk = new Int64[32];
        }
    }
}
