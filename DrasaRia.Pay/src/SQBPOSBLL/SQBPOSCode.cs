/*
 * Declares read-only static string constants, one code value and six status values, so other code
 * can refer to them by name rather than by literal strings.
 */
using System;

namespace DrasaRia.Pay.SQBPOSBLL
{
    public class SQBPOSCode
    {
        public static readonly String SQBPOSCode200 = "200";
        public static readonly String SQBPOSStatus1 = "1";
        public static readonly String SQBPOSStatus2 = "2";
        public static readonly String SQBPOSStatus3 = "3";
        public static readonly String SQBPOSStatus4 = "4";
        public static readonly String SQBPOSStatus5 = "5";
        public static readonly String SQBPOSStatus6 = "6";
    }
}
