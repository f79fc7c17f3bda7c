/*
 * Holds one string setting that defaults to "0" until it is assigned.
 */
namespace DrasaRia.Common
{
    public class SysINICode
    {
        private string _opennoshowtprice="0";

        public string OpenNoShowTPrice
        {
            get { return _opennoshowtprice; }
            set { _opennoshowtprice = value; }
        }
    }
}
