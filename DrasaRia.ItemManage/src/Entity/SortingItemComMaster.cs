/*
 * Holds one item row. outQty and salesQty are nullable, so null is distinct from 0. LinNo defaults
 * to 0, and isCompleteSorting is free text.
 */
using System;
using SqlSugar;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingItemComMaster
    {
        public int LinNo { get; set; }
        public string itemId { get; set; }
        public string itemName { get; set; }
        public string measureFlag { get; set; }
        public decimal? outQty { get; set; }
        public decimal? salesQty { get; set; }
        public string isCompleteSorting { get; set; }
    }
}
