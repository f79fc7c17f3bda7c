/*
 * Holds one customer row as plain serializable properties. LinNo is a non-nullable int, so it
 * reads 0 until set, while isCompleteSorting and salesTime are free text.
 */
using System;
using SqlSugar;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SortingCustComMaster
    {
        public int LinNo { get; set; }
        public string custCode { get; set; }
        public string custId { get; set; }
        public string custName { get; set; }
        public string custPhone { get; set; }
        public string isCompleteSorting { get; set; }
        public string salesId { get; set; }
        public string salesTime { get; set; }
    }
}
