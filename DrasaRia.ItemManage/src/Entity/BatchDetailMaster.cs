using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// The quantity a sales line takes from one batch (the Value of a SalesDetailMaster.LstBatchs
    /// entry keyed by batchNo), with the batch itself in batchMaster.
    /// </summary>
    [Serializable]
    public class BatchDetailMaster
    {
        public string id { get; set; }
        public string batchNo { get; set; }
        public decimal BatchQty { get; set; }
        public ItemBatchMaster batchMaster { get; set; }
    }
}
