/*
 * Holds one API response as settable properties: an integer code, several message strings, and
 * data and extMap kept as raw unparsed strings.
 */
using System;

namespace DrasaRia.ResultModel
{
    [Serializable]
    public class APIResultModel
    {
       public String data { get; set; }
       public Int32 code { get; set; }
       public String detailMsg { get; set; }
       public String errorCode { get; set; }
       public String extMap { get; set; }
       public String jktranstionid { get; set; }
       public String msg { get; set; }
    }
}
