/*
 * Declares a void delegate whose single sales-item argument is typed only as object.
 */
namespace DrasaRia.Common
{
   public delegate void DeleteSalesItemEventhandler(object SalesItem);
}
