/*
 * Keeps one shared SysItemDataSwap, created on the first GetInstance call; its list property stays
 * null until a caller assigns it.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class SysItemDataSwap
    {
        public List<ItemDataSwap> lstItemDataSwap { get; set; }
        private static SysItemDataSwap instance;

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an object.
        /// </summary>
        private SysItemDataSwap()
        {
        }

        public static SysItemDataSwap GetInstance()
        {
            if (instance == null)
            {
                instance = new SysItemDataSwap();
          

            }

            return instance;
        }
    }
}
