/*
 * Response envelopes that share code and msg but differ in payload. The payload is dictionary
 * entries, two long values, paged records as strings, a plain data string, or error details with
 * separate fail and success flags.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ResultDicEntryData
    {
        public string code { get; set; }

        public string msg { get; set; }

        public List<System.Collections.DictionaryEntry> ListEntry { get; set; }
    }

    public class ResultInfoData
    {
        public string code { get; set; }

        public string msg { get; set; }

        /// <summary>
        /// Both data and timeSpan are longs and read as 0 when never set.
        /// </summary>
        public long data { get; set; }

        public long timeSpan { get; set; }
    }

    public class ResultComData
    {
        public string msg { get; set; }

        /// <summary>
        /// Starts as an empty string, so an unset code reads as "" here, while the other envelopes
        /// give null.
        /// </summary>
        public string code { get; set; } = "";

        public int total { get; set; }


        public int size { get; set; }

        public int pages { get; set; }

        public int current { get; set; }

        /// <summary>
        /// records and summary are strings, not typed lists, so page contents must be parsed
        /// separately.
        /// </summary>
        public string records { get; set; }

        public string summary { get; set; }
    }

    public class ResultComDataState {

        public string msg { set; get; }

        public string code { set; get; }

        public string data { set; get; }
    }

    public class ResultParamData {
        public string msg { get; set; }

        public string code { set; get; }

        public string data { set; get; }

        public string errorCode { set; get; }

        public string jstId { set; get; }

        public string warnMsgType { set; get; }

        /// <summary>
        /// fail and success are independent fields, both false by default, so neither implies the
        /// other.
        /// </summary>
        public bool fail { get; set; }
        public bool success { get; set; }
    }

    public class ResultComDataBinDing
    {

        public string code
        {
            set;get;
        }

        public string msg
        {
            set; get;
        }

        public string data
        {
            set;get;
        }
    }

    public class ResultItemBatchData
    {
        public string code { set; get; }
        public string msg { set; get; }
        public int total { set; get; }
        public int size { set; get; }
        public int pages { set; get; }
        public int current { set; get; }
        public string records { set; get; }
        public string summary { set; get; }

        /// <summary>
        /// Carries paging fields and a separate data string in one reply.
        /// </summary>
        public string data { set; get; }

    }

    /// <summary>
    /// Holds a single flag as a string.
    /// </summary>
    public class summarys {
        public string czParentPayFlag { set; get; }
    }

}
