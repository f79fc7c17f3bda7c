/*
 * Sales is 0 and Exchange is 1 by position; the explicit 2 and 3 continue that run.
 */
namespace DrasaRia.Common
{
    public enum ServiceType
    {
        Sales, //销售
        Exchange, //退货
        Salesman = 2,
        SaveExchange = 3,
    }
}
