/*
 * Holds one route's code and name, as listed under SortingRouteMaster.routeList.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingRouteDetaillMaster
    {
        public string routeCode { get; set; }

        public string routeName { get; set; }
    }
}
