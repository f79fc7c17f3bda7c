/*
 * Batch modes with explicit values; None is 0, so an unset BatchType field reads as None.
 */
namespace DrasaRia.Common
{
    public enum BatchType
    {
        None=0,
       
        /// <summary>
        /// Zero holds 1, not 0, so here the name does not give the value.
        /// </summary>
        Zero =1,
       
        One=2,
       
        Two=3,
        Three=4,
        BatchBills = 5,
        BatchCost = 6,
        BatchCostBills = 7,
        DelStock = 8,
    }
}
