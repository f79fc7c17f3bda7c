/*
 * A plain data holder pairing a URL string with an integer sleep time, both freely settable.
 */
using System;

namespace DrasaRia.Common
{
    public class PayAuidoEntity
    {
        public String Url { get; set; }

        public int SleepTime { get; set; }

    }
}
