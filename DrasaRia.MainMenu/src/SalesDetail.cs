using System;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// One sale line; only the amount is derived, the other values are set by the caller.
    /// </summary>
    public class SalesDetail
    {
        public int SortNo
        {
            get;
            set;
        }

        public String Id
        {
            get;
            set;
        }

        public String ItemCode
        {
            get;
            set;
        }

        public String ItemName
        {
            get;
            set;

        }

        public decimal RetailPrice
        {
            get;
            set;
        }

        public decimal SalesPrice
        {
            get;
            set;
        }

        public decimal SalesQty
        {
            get;
            set;
        }


        /// <summary>
        /// Computed on every read with no rounding, e.g. price 2.50 x qty 3 = 7.50; a negative
        /// quantity gives a negative amount.
        /// </summary>
        public decimal SalesAmt
        {
            get
            {
                return SalesPrice * SalesQty;
            }
        }
    }
}
