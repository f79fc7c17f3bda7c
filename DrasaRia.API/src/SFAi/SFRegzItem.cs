/*
 * Plain data holder pairing a code string with a decimal confidence value, both settable
 * properties.
 */
using System.Net.Sockets;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using DrasaRia.Common;

namespace DrasaRia.API.SFAi
{
    public class SFRegzItem
    {
        public string code { get; set; }
        public decimal confidence { get; set; }

        public SFRegzItem() { }
    }
}
