/*
 * Holds four nullable decimal counts beside a list of route code and name pairs; nothing here
 * keeps them consistent.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingRouteMaster
    {
        public decimal? noSoringNum { get; set; }

        public decimal? sortedNum { get; set; }

        public decimal? sortingNum { get; set; }

        public decimal? stockOutNum { get; set; }

        /// <summary>
        /// Not initialised, so it stays null until assigned; iterating a fresh instance throws.
        /// </summary>
        public System.Collections.Generic.List<SortingRouteDetaillMaster> routeList { get; set; }
    }
}
