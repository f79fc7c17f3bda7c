/*
 * Response envelope whose data is a list of TakeDetailData rows, next to message, code and success
 * fields. The list stays null until assigned.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnTakeDetail
    {
      

        public string msg
        {
            get; set;
        }
        public string code
        {
            get; set;
        }

        public List<TakeDetailData> data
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
}
